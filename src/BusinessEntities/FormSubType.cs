/*
 * Exposes only the form subtype key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FormSubType
    {
        public int FormSubTypeID { get; set; }
    }
}
