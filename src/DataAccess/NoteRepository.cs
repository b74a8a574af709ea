/*
 * Reads, searches, removes and bulk-processes Note rows through the generic Repository base keyed
 * on NoteID. Two of the searches first fetch rows through a base call and then narrow them in
 * memory with LINQ, one by date range and one by note type. The field lookup, the removal and the
 * XML processing take an optional DbTransaction and hand it to the base unchanged, so they can run
 * inside a caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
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
            // All four arguments pass straight through; a null dbTransaction is forwarded as null.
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
        /// The dates bound CreatedOn and LastUpdatedOn from and to, inclusive, where given.
        /// </summary>
        public List<Note> GetNoteSearch(int? noteID, int? locationID, int? noteTypeID, int? flags, string noteText, string belongsTo, string createdBy, string lastUpdatedBy, DateTime? createdOnStart, DateTime? createdOnEnd, DateTime? lastUpdatedOnStart, DateTime? lastUpdatedOnEnd)
        {
            // The date bounds are not part of the filter object; they are applied to Search's
            // result, and a null bound lets every row through on its side. For example, with
            // createdOnStart set and the other three bounds null, a note stays only if its
            // CreatedOn is at or after that start. An end bound is compared against the full time
            // of day, so an end at midnight drops notes from later that day.
            return Search(new { noteID, locationID, noteTypeID, flags, noteText, belongsTo, createdBy, lastUpdatedBy })
                .Where(n => (createdOnStart == null || n.CreatedOn >= createdOnStart) && (createdOnEnd == null || n.CreatedOn <= createdOnEnd)
                    && (lastUpdatedOnStart == null || n.LastUpdatedOn >= lastUpdatedOnStart) && (lastUpdatedOnEnd == null || n.LastUpdatedOn <= lastUpdatedOnEnd))
                .ToList();
        }

        /// <summary>
        /// Notes whose BelongsTo is one of a comma-separated list, of the note type where given.
        /// </summary>
        public List<Note> GetSearchByBelongsToListAndNoteType(string belongsTos, int? noteTypeID)
        {
            // A null noteTypeID keeps every row that GetManyByIDString returns; otherwise only
            // rows whose NoteTypeID equals it remain.
            return GetManyByIDString("BelongsTo", belongsTos).Where(n => noteTypeID == null || n.NoteTypeID == noteTypeID).ToList();
        }

        public void RemoveByBelongsToAndNoteType(string belongsTo, int noteTypeID, DbTransaction dbTransaction = null)
        {
            // Both values go into one filter object handed to RemoveWhere along with the
            // transaction, which is null when the caller passes none.
            RemoveWhere(new { belongsTo, noteTypeID }, dbTransaction);
        }

        public List<Note> ProcessManyNoteXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
