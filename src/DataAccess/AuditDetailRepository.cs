/*
 * Serves AuditDetail rows through the generic repository: the getters forward to base lookups,
 * GetOneWhere picks a row by audit and type, and the XML insert reads the document into entities
 * and adds each one inside a single transaction.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AuditDetailRepository : Repository<AuditDetail>
    {
        public AuditDetailRepository(string databaseName) : base(databaseName, "AuditDetailID")
        {
        }

        public List<AuditDetail> GetAllFromAuditDetail()
        {
            return GetAll();
        }

        public AuditDetail GetAuditDetailByAuditDetailID(long auditDetailID)
        {
            return GetOne(auditDetailID);
        }

        public AuditDetail GetAuditDetailByAuditIDAndByAuditTypeID(long auditID, int auditTypeID)
        {
            // Both values must match, because the property names auditID and auditTypeID are what
            // GetOneWhere pairs with columns.
            return GetOneWhere(new { auditID, auditTypeID });
        }

        /// <summary>
        /// searchInt1, searchBigInt1, searchInt5, searchInt6, searchString3, searchString5, searchBigInt2 name no column of AuditDetail, so they filter nothing.
        /// </summary>
        public List<AuditDetail> GetAuditDetailSearch(int? auditTypeID, string description, long? jobID, int? searchInt1, string createdBy, long? searchBigInt1, string eventType, int? searchInt5, int? searchInt6, string searchString3, string belongsTo, string searchString5, long? searchBigInt2)
        {
            return Search(new { auditTypeID, description, jobID, searchInt1, createdBy, searchBigInt1, eventType, searchInt5, searchInt6, searchString3, belongsTo, searchString5, searchBigInt2 });
        }

        public List<AuditDetail> GetManyAuditDetailsByField(string xmlFields, string searchField, string extraParameter)
        {
            // extraParameter is handed to the base unchanged, after the field list and the search
            // field.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        /// <summary>
        /// Inserts every record of the document (root, one AuditDetail element a record), each
        /// with a new key.
        /// </summary>
        public void InsertAuditDetailXML(string xml)
        {
            InTransaction(transaction =>
            {
                foreach (AuditDetail detail in ReadXML(xml))
                {
                    // Clearing the key before Add is what gives each record a new key, and any id
                    // carried in the XML is dropped.
                    detail.AuditDetailID = 0;
                    // Add is given the transaction that InTransaction passes in, so every insert
                    // runs in that one transaction rather than separately.
                    Add(detail, transaction);
                }
                // The lambda has to return a value for InTransaction, and the 0 is discarded
                // because this method returns void.
                return 0;
            });
        }
    }
}
