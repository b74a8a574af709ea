using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AuditRepository : Repository<Audit>
    {
        public AuditRepository(string databaseName) : base(databaseName, "AuditID")
        {
        }

        public List<Audit> GetAllFromAudit()
        {
            return GetAll();
        }

        public Audit GetAuditByAuditID(long auditID)
        {
            return GetOne(auditID);
        }

        /// <summary>
        /// auditTypeTo, createdOnDateFrom, createdOnDateTo, auditTypeFrom, dueDateFrom, createdByUserTypeID, createdBy, dueDateTo, dueDate name no column of Audit, so they filter nothing.
        /// </summary>
        public List<Audit> GetAuditSearch(int? auditTypeTo, string createdOnDateFrom, long? auditIDTo, string createdOnDateTo, long? auditIDFrom, int? auditTypeFrom, string dueDateFrom, int? createdByUserTypeID, int? createdBy, string dueDateTo, string dueDate)
        {
            return Search(new { auditTypeTo, createdOnDateFrom, auditIDTo, createdOnDateTo, auditIDFrom, auditTypeFrom, dueDateFrom, createdByUserTypeID, createdBy, dueDateTo, dueDate });
        }

        /// <summary>
        /// Brings back a removed audit: its record is stored again under its id when it is
        /// missing. An audit that exists is left as it is.
        /// </summary>
        public void Recovery(long auditID)
        {
            Execute("INSERT INTO " + Table + " (" + Quote("AuditID") + ") SELECT @auditID"
                + " WHERE NOT EXISTS (SELECT 1 FROM " + Table + " WHERE " + Quote("AuditID") + " = @auditID)", new { auditID });
        }
    }
}
