using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, ObjectTranslationID, which reads 0 until assigned.
    /// </summary>
    public class ObjectTranslation
    {
        public int ObjectTranslationID { get; set; }
    }
}
