/*
 * Serves as the data-access controller for clients, forwarding each call to one static
 * ClientRepository created by the static constructor. Lookups by ClientID, by an ID string, by
 * BelongsTo and RecordID, or by job ID pass straight through, the last two optionally inside a
 * caller's DbTransaction. Search unpacks a WCFSearchParameter by fixed slot positions. It treats
 * the last integer slot and the last two string slots as optional, so shorter arrays are accepted.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientDataController : IDALDataController<Client>
    {
        /// <summary>
        /// Static and assigned once in the static constructor, so all instances share the same
        /// repository.
        /// </summary>
        private static ClientRepository repository;

        static ClientDataController()
        {
            repository = new ClientRepository("Oblavan");
        }

        #region IDALDataController Members

        public Client GetOne(int iD)
        {
            return repository.GetClientByClientID(iD);
        }

        /// <summary>
        /// Issues one GetClientByClientID call per ID in input order. A null list throws, an empty
        /// list returns an empty list, and duplicates are fetched and listed twice.
        /// </summary>
        public List<Client> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Client.GetMany.");
            }

            List<Client> retList = new List<Client>();

            foreach (var thisID in iD)
            {
                retList.Add(repository.GetClientByClientID(thisID));
            }
            return retList;
        }

        /// <summary>
        /// Passes the whole ID string to the repository in one call; its format is whatever
        /// GetClientByClientIDs parses.
        /// </summary>
        public List<Client> GetManyClientByClientIds(string clientids)
        {
            return repository.GetClientByClientIDs(clientids);
        }

        public List<Client> GetAll()
        {
            return repository.GetAllFromClient();
        }

        /// <summary>
        /// Returns the argument itself after Add rather than re-reading the client.
        /// </summary>
        public Client InsertOne(Client domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds clients one by one in list order; if Add throws partway, earlier clients have
        /// already been passed to it and no list is returned.
        /// </summary>
        public List<Client> InsertMany(List<Client> domainObject)
        {
            List<Client> retList = new List<Client>();

            foreach (Client thisObject in domainObject)
            {
                repository.Add(thisObject);
                retList.Add(thisObject);
            }
            return retList;
        }

        public void UpdateOne(Client domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves each client with its own repository call, so a failure stops the loop partway
        /// through the list.
        /// </summary>
        public void UpdateMany(List<Client> domainObject)
        {
            foreach (Client thisObject in domainObject)
            {
                repository.Save(thisObject);
            }
        }

        /// <summary>
        /// Deletion needs only the client's ClientID.
        /// </summary>
        public void DeleteOne(Client domainObject)
        {
            repository.Remove(domainObject.ClientID);
        }

        public void DeleteMany(List<Client> domainObject)
        {
            foreach (Client thisObject in domainObject)
            {
                repository.Remove(thisObject.ClientID);
            }
        }

        /// <summary>
        /// Requires SearchObjects slot 0 as a bool or null, at least 29 SearchInts (slots 0 to 28)
        /// and at least 13 SearchStrings (slots 0 to 12); anything shorter throws at the first
        /// missing index.
        /// </summary>
        public List<Client> Search(WCFSearchParameter domainObject)
        {
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            // Slots 0 to 14 are the exact-match numeric filters.
            int? searchClientID = domainObject.SearchInts[0];
            int? searchLocationID = domainObject.SearchInts[1];
            int? searchAddressID = domainObject.SearchInts[2];
            int? searchInvoiceAddressID_HardCopy = domainObject.SearchInts[3];
            int? searchDaysPaymentTerms = domainObject.SearchInts[4];
            int? searchFaceSheetCopiesPrinted = domainObject.SearchInts[5];
            int? searchFaceSheetCopiesEmailed = domainObject.SearchInts[6];
            int? searchInvoiceCopiesPrinted = domainObject.SearchInts[7];
            int? searchInvoiceCopiesEmailed = domainObject.SearchInts[8];
            int? searchCertificateCopiesPrinted = domainObject.SearchInts[9];
            int? searchCertificateCopiesEmailed = domainObject.SearchInts[10];
            int? searchClientStandardReportTypeID = domainObject.SearchInts[11];
            int? searchClientPriceListID = domainObject.SearchInts[12];
            int? searchClientDesktopFormat = domainObject.SearchInts[13];
            int? searchClientDuplicateOrderDefault = domainObject.SearchInts[14];

            // Slots 15 to 26 are the operators for SearchStrings 0 to 11 in the same order; for
            // example, slot 15 goes with the client name in string slot 0. Slots 27 and 28 are the
            // paged-status and EDD-format operators, which are passed on without StringOp.
            int? searchClientNameOperator = domainObject.SearchInts[15];
            int? searchClientIdentOperator = domainObject.SearchInts[16];
            int? searchClientWebIDOperator = domainObject.SearchInts[17];
            int? searchClientTypeOperator = domainObject.SearchInts[18];
            int? searchAccountingEmailOperator = domainObject.SearchInts[19];
            int? searchAccountingPasswordOperator = domainObject.SearchInts[20];
            int? searchPaymentTermsOperator = domainObject.SearchInts[21];
            int? searchClientSpecialInstructionsOperator = domainObject.SearchInts[22];
            int? searchClientLabAccountCodeOperator = domainObject.SearchInts[23];
            int? searchClientWorkOrderNoOperator = domainObject.SearchInts[24];
            int? searchOrderStatusPrintedOperator = domainObject.SearchInts[25];
            int? searchOrderStatusEmailedOperator = domainObject.SearchInts[26];
            int? searchOrderStatusPagedOperator = domainObject.SearchInts[27];
            int? searchDefaultEDDFormatOperator = domainObject.SearchInts[28];

            // Slot 29 is optional. With a 29-entry SearchInts the default-email-format operator
            // stays null; with 30 or more entries it is read from slot 29.
            int? defaultEmailFormatOperator = null;
            if (domainObject.SearchInts.Length > 29)
            {
                defaultEmailFormatOperator = domainObject.SearchInts[29];
            }

            string searchClientName = domainObject.SearchStrings[0];
            string searchClientIdent = domainObject.SearchStrings[1];
            string searchClientWebID = domainObject.SearchStrings[2];
            string searchClientType = domainObject.SearchStrings[3];
            string searchAccountingEmail = domainObject.SearchStrings[4];
            string searchAccountingPassword = domainObject.SearchStrings[5];
            string searchPaymentTerms = domainObject.SearchStrings[6];
            string searchClientSpecialInstructions = domainObject.SearchStrings[7];
            string searchClientLabAccountCode = domainObject.SearchStrings[8];
            string searchClientWorkOrderNo = domainObject.SearchStrings[9];
            string searchOrderStatusPrinted = domainObject.SearchStrings[10];
            string searchOrderStatusEmailed = domainObject.SearchStrings[11];
            // Slot 12 is passed unchanged beside its raw operator rather than through StringOp.
            string searchDefaultEDDFormatIDs = domainObject.SearchStrings[12];

            // SearchStrings slots 13 and 14 are likewise optional. A 13-entry array leaves both
            // null, 14 entries fill only clientIDs, and 15 or more fill both.
            string clientIDs = null;
            if (domainObject.SearchStrings.Length > 13)
            {
                clientIDs = domainObject.SearchStrings[13];
            }
            string defaultEmailFormat = null;
            if (domainObject.SearchStrings.Length > 14)
            {
                defaultEmailFormat = domainObject.SearchStrings[14];
            }

            // Arguments are positional and follow the repository's signature rather than slot
            // order; for example, searchLocationID from slot 1 is the sixth argument. Types repeat
            // heavily, so a misplaced argument compiles without error. The optional email-format
            // operator and text go through StringOp whether or not they were present.
            List<Client> retList = repository.GetClientSearch(isActive, searchClientID, searchAddressID
                                                                    , searchInvoiceAddressID_HardCopy, SearchHelper.StringOp(searchClientNameOperator, searchClientName), searchLocationID
                                                                    , searchDaysPaymentTerms, searchFaceSheetCopiesPrinted, SearchHelper.StringOp(searchClientIdentOperator, searchClientIdent)
                                                                    , SearchHelper.StringOp(searchClientWebIDOperator, searchClientWebID), SearchHelper.StringOp(searchClientTypeOperator, searchClientType), searchFaceSheetCopiesEmailed
                                                                    , searchInvoiceCopiesPrinted, searchInvoiceCopiesEmailed, searchCertificateCopiesPrinted
                                                                    , SearchHelper.StringOp(searchAccountingEmailOperator, searchAccountingEmail), SearchHelper.StringOp(searchAccountingPasswordOperator, searchAccountingPassword), searchCertificateCopiesEmailed
                                                                    , searchClientStandardReportTypeID, searchClientPriceListID, SearchHelper.StringOp(searchPaymentTermsOperator, searchPaymentTerms)
                                                                    , SearchHelper.StringOp(searchClientSpecialInstructionsOperator, searchClientSpecialInstructions), SearchHelper.StringOp(searchClientLabAccountCodeOperator, searchClientLabAccountCode), searchClientDesktopFormat
                                                                    , searchClientDuplicateOrderDefault, SearchHelper.StringOp(searchClientWorkOrderNoOperator, searchClientWorkOrderNo), SearchHelper.StringOp(searchOrderStatusPrintedOperator, searchOrderStatusPrinted)
                                                                    , SearchHelper.StringOp(searchOrderStatusEmailedOperator, searchOrderStatusEmailed), searchOrderStatusPagedOperator, searchDefaultEDDFormatOperator
                                                                    , searchDefaultEDDFormatIDs, clientIDs, SearchHelper.StringOp(defaultEmailFormatOperator, defaultEmailFormat));

            return retList;
        }

        /// <summary>
        /// Passes the optional transaction straight to the repository so the query can run inside a
        /// caller's open transaction; the default null is passed on as is.
        /// </summary>
        public List<Client> GetClientListByBelongsToAndRecordID(string belongsTo, string recordID, DbTransaction dbTransaction = null)
        {
            return repository.GetClientListByBelongsToAndRecordID(belongsTo, recordID, dbTransaction);
        }

        /// <summary>
        /// Uses the same transaction pass-through as the method above, keyed by a long job ID.
        /// </summary>
        public List<Client> GetClientListByJobID(long jobId, DbTransaction dbTransaction = null)
        {
            return repository.GetClientListByJobID(jobId, dbTransaction);
        }
        #endregion
    }
}
