using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientRepository : Repository<Client>
    {
        public ClientRepository(string databaseName) : base(databaseName, "ClientID")
        {
        }

        public List<Client> GetAllFromClient()
        {
            return GetAll();
        }

        public Client GetClientByClientID(int clientID)
        {
            return GetOne(clientID);
        }

        public List<Client> GetClientByClientIDs(string clientIDs)
        {
            return GetManyByIDString("ClientID", clientIDs);
        }

        /// <summary>
        /// isActive, searchAddressID, searchInvoiceAddressID_HardCopy, searchClientName, searchLocationID, searchDaysPaymentTerms, searchFaceSheetCopiesPrinted, searchClientIdent, searchClientWebID, searchClientType, searchFaceSheetCopiesEmailed, searchInvoiceCopiesPrinted, searchInvoiceCopiesEmailed, searchCertificateCopiesPrinted, searchAccountingEmail, searchAccountingPassword, searchCertificateCopiesEmailed, searchClientStandardReportTypeID, searchClientPriceListID, searchPaymentTerms, searchClientSpecialInstructions, searchClientLabAccountCode, searchClientDesktopFormat, searchClientDuplicateOrderDefault, searchClientWorkOrderNo, searchOrderStatusPrinted, searchOrderStatusEmailed, searchOrderStatusPagedOperator, searchDefaultEDDFormatOperator, searchDefaultEDDFormatIDs, defaultEmailFormat name no column of Client, so they filter nothing.
        /// </summary>
        public List<Client> GetClientSearch(bool? isActive, int? clientID, int? searchAddressID, int? searchInvoiceAddressID_HardCopy, string searchClientName, int? searchLocationID, int? searchDaysPaymentTerms, int? searchFaceSheetCopiesPrinted, string searchClientIdent, string searchClientWebID, string searchClientType, int? searchFaceSheetCopiesEmailed, int? searchInvoiceCopiesPrinted, int? searchInvoiceCopiesEmailed, int? searchCertificateCopiesPrinted, string searchAccountingEmail, string searchAccountingPassword, int? searchCertificateCopiesEmailed, int? searchClientStandardReportTypeID, int? searchClientPriceListID, string searchPaymentTerms, string searchClientSpecialInstructions, string searchClientLabAccountCode, int? searchClientDesktopFormat, int? searchClientDuplicateOrderDefault, string searchClientWorkOrderNo, string searchOrderStatusPrinted, string searchOrderStatusEmailed, int? searchOrderStatusPagedOperator, int? searchDefaultEDDFormatOperator, string searchDefaultEDDFormatIDs, string clientIDs, string defaultEmailFormat)
        {
            return Search(new { isActive, clientID, searchAddressID, searchInvoiceAddressID_HardCopy, searchClientName, searchLocationID, searchDaysPaymentTerms, searchFaceSheetCopiesPrinted, searchClientIdent, searchClientWebID, searchClientType, searchFaceSheetCopiesEmailed, searchInvoiceCopiesPrinted, searchInvoiceCopiesEmailed, searchCertificateCopiesPrinted, searchAccountingEmail, searchAccountingPassword, searchCertificateCopiesEmailed, searchClientStandardReportTypeID, searchClientPriceListID, searchPaymentTerms, searchClientSpecialInstructions, searchClientLabAccountCode, searchClientDesktopFormat, searchClientDuplicateOrderDefault, searchClientWorkOrderNo, searchOrderStatusPrinted, searchOrderStatusEmailed, searchOrderStatusPagedOperator, searchDefaultEDDFormatOperator, searchDefaultEDDFormatIDs, ClientIDs = clientIDs, defaultEmailFormat });
        }

        /// <summary>
        /// The clients that JobClient records belonging to the record (BelongsTo, RecordID) give.
        /// </summary>
        public List<Client> GetClientListByBelongsToAndRecordID(string belongsTo, string recordID, DbTransaction dbTransaction = null)
        {
            return Query<Client>("SELECT * FROM " + Table + " WHERE " + Quote("ClientID") + " IN (SELECT " + Quote("ClientID")
                + " FROM " + Quote("JobClient") + " WHERE " + Quote("BelongsTo") + " = @belongsTo AND " + Quote("RecordID") + " = @recordID)",
                new { belongsTo, recordID }, dbTransaction);
        }

        /// <summary>
        /// The clients that JobClient gives to the job.
        /// </summary>
        public List<Client> GetClientListByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query<Client>("SELECT * FROM " + Table + " WHERE " + Quote("ClientID") + " IN (SELECT " + Quote("ClientID")
                + " FROM " + Quote("JobClient") + " WHERE " + Quote("JobID") + " = @jobID)", new { jobID }, dbTransaction);
        }

        /// <summary>
        /// The clients that JobClient gives to jobs holding a digest of the code (LIKE, so it may
        /// hold % wildcards); searchStart, when set, keeps those whose ReportedClientName on such a
        /// job begins with it. dbInstance names the database instance, which is this repository's,
        /// so it filters nothing.
        /// </summary>
        public List<Client> GetClientByDigestCodeSearch(string digestCode, string dbInstance, string searchStart)
        {
            return Query<Client>("SELECT * FROM " + Table + " WHERE ClientID IN (SELECT ClientID FROM JobClient WHERE JobID IN (SELECT JobID FROM JobDigest WHERE DigestCode LIKE @digestCode)"
                + " AND (@searchStart IS NULL OR ReportedClientName LIKE @searchStart || '%'))", new { digestCode, searchStart });
        }
    }
}
