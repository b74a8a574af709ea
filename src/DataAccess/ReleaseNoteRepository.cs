/*
 * Gives typed access to ReleaseNote rows through the generic Repository base, plus a batch entry
 * point. Reads go to GetAll, GetOne or Search, and ProcessManyReleaseNoteXML hands an XML text to
 * ProcessXML. Each method makes exactly one base call and returns its list or entity unchanged, so
 * this class holds no state and needs no call order.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ReleaseNoteRepository : Repository<ReleaseNote>
    {
        public ReleaseNoteRepository(string databaseName) : base(databaseName, "ReleaseNoteID")
        {
        }

        public List<ReleaseNote> GetAllFromReleaseNote()
        {
            return GetAll();
        }

        public ReleaseNote GetReleaseNoteByReleaseNoteID(int releaseNoteID)
        {
            // No existence check is made here; the result for an unknown ID comes from GetOne.
            return GetOne(releaseNoteID);
        }

        /// <summary>
        /// arg5, owner, lastDivisionName, lastDivision, ownerDivision, ownerDivisionName name no column of ReleaseNote, so they filter nothing.
        /// </summary>
        public List<ReleaseNote> GetReleaseNoteSearch(int? releaseNoteID, string releasedOn, string lastUpdatedOn, DateTime? createdOnFrom, string createdOn, byte[] arg5, string owner, int? lastUpdatedByOp, DateTime? createdOnTo, string releaseNotesFileName, DateTime? lastUpdatedOnFrom, string lastDivisionName, int? lastDivision, int? ownerDivision, string ownerDivisionName)
        {
            // Dates arrive in two forms: releasedOn, lastUpdatedOn and createdOn as strings, while
            // createdOnFrom, createdOnTo and lastUpdatedOnFrom are DateTime?. Each goes to the
            // base in the type received, with no conversion or range check here, under a property
            // named after its parameter.
            return Search(new { releaseNoteID, releasedOn, lastUpdatedOn, createdOnFrom, createdOn, arg5, owner, lastUpdatedByOp, createdOnTo, releaseNotesFileName, lastUpdatedOnFrom, lastDivisionName, lastDivision, ownerDivision, ownerDivisionName });
        }

        public List<ReleaseNote> ProcessManyReleaseNoteXML(string xml)
        {
            // The XML text goes to ProcessXML exactly as received; no parsing, validation or null
            // check is done in this class.
            return ProcessXML(xml);
        }
    }
}
