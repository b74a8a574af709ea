/*
 * Carries a single int, LanguageID, which reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Language
    {
        public int LanguageID { get; set; }
    }
}
