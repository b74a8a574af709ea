/*
 * Manages ObjectLocking rows, and the base repository is told to key them on two names, RecordID
 * and BelongsTo. Lookup by record passes only the RecordID value, while removal matches both
 * columns taken from the given lock. The remaining methods are single pass-through calls to the
 * base.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// A lock is the record it locks: RecordID within the kind of record named by BelongsTo.
    /// </summary>
    public class ObjectLockingRepository : Repository<ObjectLocking>
    {
        public ObjectLockingRepository(string databaseName) : base(databaseName, "RecordID", "BelongsTo")
        {
        }

        public ObjectLocking GetObjectLockingByRecordID(long recordID)
        {
            // Only the record ID is supplied here, not BelongsTo, so GetOne decides how a RecordID
            // shared by several kinds of record is resolved.
            return GetOne(recordID);
        }

        public List<ObjectLocking> GetAllFromObjectLocking()
        {
            return GetAll();
        }

        public List<ObjectLocking> GetManyObjectLockingsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public List<ObjectLocking> ProcessManyObjectLockingXML(string xml)
        {
            return ProcessXML(xml);
        }

        public void Remove(ObjectLocking objectLocking)
        {
            // The property names come from the member accesses, so the filter carries RecordID and
            // BelongsTo with the lock's own values; no transaction is passed.
            RemoveWhere(new { objectLocking.RecordID, objectLocking.BelongsTo });
        }

        /// <summary>
        /// recordIDText, lockedByID and belongsToID name no column, so they filter nothing.
        /// </summary>
        public List<ObjectLocking> GetObjectLockingSearch(string belongsTo, long? recordID, string recordIDText, bool? isLocked, string programName, DateTime? lockedOn, int? lockedByID, int? belongsToID, string lockedBy)
        {
            return Search(new { belongsTo, recordID, recordIDText, isLocked, programName, lockedOn, lockedByID, belongsToID, lockedBy });
        }
    }
}
