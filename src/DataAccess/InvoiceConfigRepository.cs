/*
 * Serves InvoiceConfig rows through the inherited Repository<InvoiceConfig>, keyed by
 * InvoiceConfigID. It offers a full read, a lookup by id and a search. Every method returns the
 * base call's result unchanged. System is imported only so the search can take its DateTime?
 * values.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InvoiceConfigRepository : Repository<InvoiceConfig>
    {
        /// <summary>
        /// InvoiceConfigID is handed to the base as the key column name, next to the database name
        /// the caller chooses.
        /// </summary>
        public InvoiceConfigRepository(string databaseName) : base(databaseName, "InvoiceConfigID")
        {
        }

        public List<InvoiceConfig> GetAllFromInvoiceConfig()
        {
            return GetAll();
        }

        public InvoiceConfig GetInvoiceConfigByInvoiceConfigID(int invoiceConfigID)
        {
            return GetOne(invoiceConfigID);
        }

        /// <summary>
        /// invoiceCalConfigItemID, invoiceCalConfigDetailID, createdOn, lastUpdatedOn, invoiceCalConfigDesc, invoiceCalConfigDetailDesc, invoiceCalConfigCalc, businessUnitName, gSTTypeName, createdBy, lastUpdatedBy, gSTTypeID, businessUnitID, receivedByRequired, invoiceCalConfigTitle name no column of InvoiceConfig, so they filter nothing.
        /// </summary>
        public List<InvoiceConfig> GetInvoiceConfigSearch(int? invoiceCalConfigItemID, int? invoiceCalConfigDetailID, DateTime? createdOn, DateTime? lastUpdatedOn, string invoiceCalConfigDesc, string invoiceCalConfigDetailDesc, string invoiceCalConfigCalc, string businessUnitName, string gSTTypeName, string createdBy, string lastUpdatedBy, int? gSTTypeID, int? businessUnitID, int? receivedByRequired, string invoiceCalConfigTitle)
        {
            // All fifteen parameters are forwarded in their declared order, each under its own
            // name. Changing a parameter name therefore changes the key Search sees.
            return Search(new { invoiceCalConfigItemID, invoiceCalConfigDetailID, createdOn, lastUpdatedOn, invoiceCalConfigDesc, invoiceCalConfigDetailDesc, invoiceCalConfigCalc, businessUnitName, gSTTypeName, createdBy, lastUpdatedBy, gSTTypeID, businessUnitID, receivedByRequired, invoiceCalConfigTitle });
        }
    }
}
