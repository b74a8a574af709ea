/*
 * Reads Invoice rows through the inherited Repository<Invoice>, keyed by InvoiceID. Callers can
 * fetch one invoice, all of them, a search result, a batch matched by field, or a batch listed by
 * id. Each method passes its arguments straight to a base member and returns that member's list or
 * entity.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InvoiceRepository : Repository<Invoice>
    {
        public InvoiceRepository(string databaseName) : base(databaseName, "InvoiceID")
        {
        }

        public List<Invoice> GetAllFromInvoice()
        {
            return GetAll();
        }

        public Invoice GetInvoiceByInvoiceID(int invoiceID)
        {
            return GetOne(invoiceID);
        }

        /// <summary>
        /// locationID, contractID, lastUpdatedOn, jobID, staffID, bUID, totalCost, invoiceFilter, calculationCode, receivedBy, pONumber, previousJobID, completionDate, estimatedCompletionDate, gST, clientRef, total, parentContractID, chargeBasis, submissionDate name no column of Invoice, so they filter nothing.
        /// </summary>
        public List<Invoice> GetInvoiceSearch(int? locationID, int? contractID, DateTime? lastUpdatedOn, long? jobID, int? staffID, int? bUID, decimal? totalCost, int? invoiceFilter, string calculationCode, int? receivedBy, string pONumber, long? previousJobID, DateTime? completionDate, DateTime? estimatedCompletionDate, bool? gST, long? clientRef, int? total, int? parentContractID, string chargeBasis, DateTime? submissionDate)
        {
            return Search(new { locationID, contractID, lastUpdatedOn, jobID, staffID, bUID, totalCost, invoiceFilter, calculationCode, receivedBy, pONumber, previousJobID, completionDate, estimatedCompletionDate, gST, clientRef, total, parentContractID, chargeBasis, submissionDate });
        }

        public List<Invoice> GetManyInvoicesByField(string xmlFields, string searchField)
        {
            // xmlFields and searchField are passed on as given; their format is up to
            // GetManyByField.
            return GetManyByField(xmlFields, searchField);
        }

        public List<Invoice> GetManyInvoicesByInvoiceIDs(List<int> invoiceIDs)
        {
            // The column is named as the string InvoiceID rather than taken from the key set in
            // the constructor. The caller's list is passed on unchanged.
            return GetManyIn("InvoiceID", invoiceIDs);
        }
    }
}
