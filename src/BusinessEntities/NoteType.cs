using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, NoteTypeID, which reads 0 until assigned.
    /// </summary>
    public class NoteType
    {
        public int NoteTypeID { get; set; }
    }
}
