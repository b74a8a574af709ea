/*
 * Exposes AuditType records through the generic repository, keyed by AuditTypeID, with fetch-all,
 * fetch-by-id and a search that forwards its arguments to Search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AuditTypeRepository : Repository<AuditType>
    {
        public AuditTypeRepository(string databaseName) : base(databaseName, "AuditTypeID")
        {
        }

        public List<AuditType> GetAllFromAuditType()
        {
            return GetAll();
        }

        public AuditType GetAuditTypeByAuditTypeID(int auditTypeID)
        {
            return GetOne(auditTypeID);
        }

        /// <summary>
        /// sampleType, auditAreaID, sampleWeightUnitID, name name no column of AuditType, so they filter nothing.
        /// </summary>
        public List<AuditType> GetAuditTypeSearch(int? auditTypeID, string sampleType, int? auditAreaID, int? sampleWeightUnitID, string name)
        {
            // Of the five arguments, only auditTypeID is absent from the list above, so it is the
            // one that can narrow the result.
            return Search(new { auditTypeID, sampleType, auditAreaID, sampleWeightUnitID, name });
        }
    }
}
