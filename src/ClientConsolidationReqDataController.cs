/*
 * Exposes ClientConsolidationReq data through the IDALDataController contract by calling one
 * static ClientConsolidationReqRepository. Reads, inserts, updates and deletes each map to one
 * repository call per record. The list versions loop over their input in order. Search unpacks a
 * large positional WCFSearchParameter into integers, strings and dates. It combines several
 * integer slots with string slots through SearchHelper.StringOp and passes everything to the
 * repository's search.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientConsolidationReqDataController : IDALDataController<ClientConsolidationReq>
    {
        /// <summary>
        /// One repository object is created by the static constructor and shared by all controller
        /// instances.
        /// </summary>
        static ClientConsolidationReqRepository repository;
        static ClientConsolidationReqDataController()
        {
            repository = new ClientConsolidationReqRepository("Lakemoor");
        }

        public ClientConsolidationReq GetOne(int iD)
        {
            return repository.GetClientConsolidationReqByClientConsolidationReqID(iD);
        }

        public List<ClientConsolidationReq> GetMany(List<int> iD)
        {
            // A null list throws immediately. An empty list returns an empty result without
            // touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ClientConsolidationReq.GetMany.");
            }

            List<ClientConsolidationReq> returnItems = new List<ClientConsolidationReq>();
            // Sends one repository lookup per id, keeping the input order, so duplicate ids give
            // duplicate entries.
            foreach (int i in iD)
            {
                returnItems.Add(repository.GetClientConsolidationReqByClientConsolidationReqID(i));
            }
            return returnItems;
        }
        public List<ClientConsolidationReq> GetAll()
        {
            return repository.GetAllFromClientConsolidationReq();
        }

        public ClientConsolidationReq InsertOne(ClientConsolidationReq domainObject)
        {
            repository.Add(domainObject);
            // Returns the instance passed in, so any state Add sets on it is visible to the
            // caller.
            return domainObject;
        }
        public List<ClientConsolidationReq> InsertMany(List<ClientConsolidationReq> domainObject)
        {
            List<ClientConsolidationReq> returnItem = new List<ClientConsolidationReq>();
            // Adds each item separately. If one Add throws, the earlier items have already been
            // sent and nothing is returned.
            foreach (ClientConsolidationReq item in domainObject)
            {
                repository.Add(item);
                returnItem.Add(item);
            }
            return returnItem;
        }

        public void UpdateOne(ClientConsolidationReq domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<ClientConsolidationReq> domainObject)
        {
            foreach (ClientConsolidationReq item in domainObject)
            {
                repository.Save(item);
            }
        }
        public void DeleteOne(ClientConsolidationReq domainObject)
        {
            // Only ClientConsolidationReqID is read. The rest of the object has no effect on the
            // delete.
            repository.Remove(domainObject.ClientConsolidationReqID);
        }
        public void DeleteMany(List<ClientConsolidationReq> domainObject)
        {
            foreach (ClientConsolidationReq item in domainObject)
            {
                repository.Remove(item.ClientConsolidationReqID);
            }
        }

        public List<ClientConsolidationReq> Search(WCFSearchParameter domainObject)
        {
            // Int slots one to six are read through CommonConstants, and slots seven to nine
            // through DALConstants.
            int? divisionID = domainObject.SearchInts[CommonConstants.FIRST_INT];
            int? processStatusID = domainObject.SearchInts[CommonConstants.SECOND_INT];
            int? stringFilter = domainObject.SearchInts[CommonConstants.THIRD_INT];
            int? clientReportRef = domainObject.SearchInts[CommonConstants.FOURTH_INT];
            int? jobSetItemRef = domainObject.SearchInts[CommonConstants.FIFTH_INT];
            int? reportCreatedByRef = domainObject.SearchInts[CommonConstants.SIXTH_INT];
            int? processedByRef = domainObject.SearchInts[DALConstants.SEVENTH_INT];
            int? pageNo = domainObject.SearchInts[DALConstants.EIGHTH_INT];
            int? recordsPerPage = domainObject.SearchInts[DALConstants.NINTH_INT];
            // Six string slots and two date slots are also read. A caller must fill every position
            // the repository expects.
            string subClientValue = domainObject.SearchStrings[CommonConstants.FIRST_INT];
            string jobValue = domainObject.SearchStrings[CommonConstants.SECOND_INT];
            string reportNoValue = domainObject.SearchStrings[CommonConstants.THIRD_INT];
            string poValue = domainObject.SearchStrings[CommonConstants.FOURTH_INT];
            string reportCreatedByValue = domainObject.SearchStrings[CommonConstants.FIFTH_INT];
            string processedByValue = domainObject.SearchStrings[CommonConstants.SIXTH_INT];
            DateTime? startDate = domainObject.SearchDates[CommonConstants.FIRST_INT];
            DateTime? endDate = domainObject.SearchDates[CommonConstants.SECOND_INT];

            // Arguments are positional, and their order must match the repository signature
            // exactly. Five int-and-string pairs are merged by SearchHelper.StringOp, while the
            // two dates, pageNo, recordsPerPage and processedByValue pass through unchanged.
            return repository.GetClientConsolidationReqSearch(
                    divisionID,
                    processStatusID,
                    SearchHelper.StringOp(stringFilter, subClientValue),
                    SearchHelper.StringOp(clientReportRef, jobValue),
                    SearchHelper.StringOp(jobSetItemRef, reportNoValue),
                    startDate,
                    SearchHelper.StringOp(reportCreatedByRef, poValue),
                    endDate,
                    SearchHelper.StringOp(processedByRef, reportCreatedByValue),
                    pageNo,
                    recordsPerPage,
                    processedByValue
                );
        }
    }
}
