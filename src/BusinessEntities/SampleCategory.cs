/*
 * Holds a sample category's ID, name and location as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleCategory
    {
        public int? LocationID { get; set; }
        public string SampleCategoryName { get; set; }
        public int SampleCategoryID { get; set; }
    }
}
