/*
 * Maps the IDALDataController operations for ClientConsolidationReqDetail onto a static
 * ClientConsolidationReqDetailRepository. Every operation is a thin pass-through: single-record
 * methods call the repository once, and list methods call it once per element in order. Search
 * reads the request ID, job ID, job set item ID, paging values and sort string from fixed slots
 * and hands them on unchanged.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientConsolidationReqDetailDataController : IDALDataController<ClientConsolidationReqDetail>
    {
        /// <summary>
        /// Static and shared by all instances. It is assigned once by the static constructor below.
        /// </summary>
        static ClientConsolidationReqDetailRepository repository;
        static ClientConsolidationReqDetailDataController()
        {
            repository = new ClientConsolidationReqDetailRepository("Lakemoor");
        }

        public ClientConsolidationReqDetail GetOne(int iD)
        {
            return repository.GetClientConsolidationReqDetailByClientConsolidationReqDetailID(iD);
        }

        public List<ClientConsolidationReqDetail> GetMany(List<int> iD)
        {
            // A null list throws a plain Exception. An empty list yields an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ClientConsolidationReqDetail.GetMany.");
            }

            List<ClientConsolidationReqDetail> returnItems = new List<ClientConsolidationReqDetail>();
            // Issues one repository call per id and keeps the input order. Repeated ids give
            // repeated results.
            foreach (int i in iD)
            {
                returnItems.Add(repository.GetClientConsolidationReqDetailByClientConsolidationReqDetailID(i));
            }
            return returnItems;
        }
        public List<ClientConsolidationReqDetail> GetAll()
        {
            return repository.GetAllFromClientConsolidationReqDetail();
        }

        public ClientConsolidationReqDetail InsertOne(ClientConsolidationReqDetail domainObject)
        {
            repository.Add(domainObject);
            // Returns the caller's own instance after Add, not a new object.
            return domainObject;
        }
        public List<ClientConsolidationReqDetail> InsertMany(List<ClientConsolidationReqDetail> domainObject)
        {
            List<ClientConsolidationReqDetail> returnItem = new List<ClientConsolidationReqDetail>();
            // Adds items one at a time. A throw midway leaves the earlier items already sent to
            // the repository.
            foreach (ClientConsolidationReqDetail item in domainObject)
            {
                repository.Add(item);
                returnItem.Add(item);
            }
            return returnItem;
        }

        public void UpdateOne(ClientConsolidationReqDetail domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<ClientConsolidationReqDetail> domainObject)
        {
            foreach (ClientConsolidationReqDetail item in domainObject)
            {
                repository.Save(item);
            }
        }
        public void DeleteOne(ClientConsolidationReqDetail domainObject)
        {
            // Removal is keyed only on ClientConsolidationReqDetailID.
            repository.Remove(domainObject.ClientConsolidationReqDetailID);
        }
        public void DeleteMany(List<ClientConsolidationReqDetail> domainObject)
        {
            foreach (ClientConsolidationReqDetail item in domainObject)
            {
                repository.Remove(item.ClientConsolidationReqDetailID);
            }
        }

        public List<ClientConsolidationReqDetail> Search(WCFSearchParameter domainObject)
        {
            // Int slots one to five give three ID filters and the paging values. String slot one
            // gives the sort list.
            int? clientConsolidationReqID = domainObject.SearchInts[CommonConstants.FIRST_INT];
            int? jobID = domainObject.SearchInts[CommonConstants.SECOND_INT];
            int? jobSetItemID = domainObject.SearchInts[CommonConstants.THIRD_INT];
            int? pageNo = domainObject.SearchInts[CommonConstants.FOURTH_INT];
            int? recordsPerPage = domainObject.SearchInts[CommonConstants.FIFTH_INT];
            string sortList = domainObject.SearchStrings[CommonConstants.FIRST_INT];

            // No string operator is applied here. All six values reach the repository exactly as
            // read, in this order.
            return repository.GetClientConsolidationReqDetailSearch(
                    clientConsolidationReqID,
                    jobID,
                    jobSetItemID,
                    pageNo,
                    recordsPerPage,
                    sortList
                );
        }
    }
}
