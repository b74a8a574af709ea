/*
 * Exposes only the equation type key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EquationType
    {
        public int EquationTypeID { get; set; }
    }
}
