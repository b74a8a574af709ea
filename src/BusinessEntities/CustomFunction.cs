/*
 * Exposes only the custom function key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CustomFunction
    {
        public int CustomFunctionID { get; set; }
    }
}
