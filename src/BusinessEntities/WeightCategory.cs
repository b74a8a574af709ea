/*
 * Data holder pairing a weight category key with an optional location.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeightCategory
    {
        public int? LocationID { get; set; }
        public int WeightCategoryID { get; set; }
    }
}
