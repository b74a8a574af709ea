/*
 * Reads NoteType rows through the generic Repository base keyed on NoteTypeID, returning either
 * every row or a single row by its int key.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class NoteTypeRepository : Repository<NoteType>
    {
        public NoteTypeRepository(string databaseName) : base(databaseName, "NoteTypeID")
        {
        }

        public List<NoteType> GetAllFromNoteType()
        {
            return GetAll();
        }

        public NoteType GetNoteTypeByNoteTypeID(int noteTypeID)
        {
            return GetOne(noteTypeID);
        }
    }
}
