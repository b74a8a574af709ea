/*
 * Forwards HazardObject reads, searches, XML batches and deletes to the generic repository.
 * ProcessManyHazardObjectXML and RemoveByBelongsToAndRecordID take an optional DbTransaction and
 * pass it on, so a caller can hand both calls the same transaction; when it is left out, null is
 * passed.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class HazardObjectRepository : Repository<HazardObject>
    {
        public HazardObjectRepository(string databaseName) : base(databaseName, "HazardObjectID")
        {
        }

        public List<HazardObject> GetAllFromHazardObject()
        {
            return GetAll();
        }

        public HazardObject GetHazardObjectByHazardObjectID(int hazardObjectID)
        {
            return GetOne(hazardObjectID);
        }

        /// <summary>
        /// partialCode, partialDescription name no column of HazardObject, so they filter nothing.
        /// </summary>
        public List<HazardObject> GetHazardObjectSearch(int? hazardObjectID, int? hazardID, string belongsTo, string recordID, string severity, bool? active, int? partialCode, int? partialDescription, int? noteID, string actionRequired)
        {
            return Search(new { hazardObjectID, hazardID, belongsTo, recordID, severity, active, partialCode, partialDescription, noteID, actionRequired });
        }

        public List<HazardObject> GetManyHazardObjectsByField(string xmlFields, string searchField, string extraParameter)
        {
            // extraParameter goes to GetManyByField as a third argument, unlike the two-argument
            // calls in the Equation and Fleet repositories.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public List<HazardObject> ProcessManyHazardObjectXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }

        public List<HazardObject> GetManyHazardObjectByBelongsTo(string belongsTo, string recordID)
        {
            // recordID is a string here, so callers pass record ids as text, the same way the
            // remove method takes them.
            return GetManyWhere(new { belongsTo, recordID });
        }

        public void RemoveByBelongsToAndRecordID(string belongsTo, string recordID, DbTransaction dbTransaction = null)
        {
            // Builds the same belongsTo and recordID object as GetManyHazardObjectByBelongsTo, so
            // a read and a removal with equal arguments name the same values.
            RemoveWhere(new { belongsTo, recordID }, dbTransaction);
        }
    }
}
