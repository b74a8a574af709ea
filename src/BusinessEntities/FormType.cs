/*
 * Exposes only the form type key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FormType
    {
        public int FormTypeID { get; set; }
    }
}
