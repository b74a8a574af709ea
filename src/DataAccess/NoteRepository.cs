using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class NoteRepository : Repository<Note>
    {
        public NoteRepository(string databaseName) : base(databaseName, "NoteID")
        {
        }

        public List<Note> GetAllFromNote()
        {
            return GetAll();
        }

        public List<Note> GetManyNotesByField(string xmlFields, string searchField, string extraParameter, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xmlFields, searchField, extraParameter, dbTransaction);
        }

        public Note GetNoteByLocationID(int locationID)
        {
            return GetOneWhere(new { locationID });
        }

        public Note GetNoteByNoteID(int noteID)
        {
            return GetOne(noteID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg6, arg7, arg8, arg9, arg10, arg11 name no column of Note, so they filter nothing.
        /// </summary>
        public List<Note> GetNoteSearch(int? arg0, int? arg1, int? arg2, int? arg3, string arg4, string belongsTo, string arg6, string arg7, DateTime? arg8, DateTime? arg9, DateTime? arg10, DateTime? arg11)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, belongsTo, arg6, arg7, arg8, arg9, arg10, arg11 });
        }

        public List<Note> ProcessManyNoteXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
