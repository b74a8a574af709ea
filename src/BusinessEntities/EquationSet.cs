/*
 * Exposes only the equation set key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EquationSet
    {
        public int EquationSetID { get; set; }
    }
}
