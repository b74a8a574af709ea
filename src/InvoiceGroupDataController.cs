/*
 * Gives the data layer one place to read, add, save, remove and search invoice groups by passing
 * each call to a single shared InvoiceGroupRepository. Single-item methods call the repository
 * once. The list forms loop over their input and call it once per element, in list order. Search
 * unpacks a positional search parameter into named filters before handing them to the repository.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InvoiceGroupDataController : IDALDataController<InvoiceGroup>
    {
        private static InvoiceGroupRepository repository;
        static InvoiceGroupDataController()
        {
            // The static constructor runs once per application domain, so every instance uses this
            // single repository and its "Oblavan" argument.
            repository = new InvoiceGroupRepository("Oblavan");
        }

        public InvoiceGroup GetOne(int iD)
        {
            return repository.GetInvoiceGroupByInvoiceGroupID(iD);
        }

        /// <summary>
        /// Returns one entry per supplied ID in the same order, with a separate repository lookup
        /// for each. A duplicate ID is fetched again and appears twice, and an empty list gives an
        /// empty result.
        /// </summary>
        public List<InvoiceGroup> GetMany(List<int> iD)
        {
            // A null list is rejected with a plain Exception rather than being treated as empty.
            if (iD == null)
            {
                throw new Exception("You must supply an id for InvoiceGroup.GetMany.");
            }

            List<InvoiceGroup> returnList = new List<InvoiceGroup>();

            foreach (int id in iD)
            {
                returnList.Add(repository.GetInvoiceGroupByInvoiceGroupID(id));
            }

            return returnList;
        }

        public List<InvoiceGroup> GetAll()
        {
            return repository.GetAllFromInvoiceGroup();
        }

        /// <summary>
        /// Returns the same instance it received, not an object read back from the repository.
        /// </summary>
        public InvoiceGroup InsertOne(InvoiceGroup domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// If Add throws partway through, the loop stops and every earlier item has already been
        /// passed to the repository.
        /// </summary>
        public List<InvoiceGroup> InsertMany(List<InvoiceGroup> domainObject)
        {
            List<InvoiceGroup> returnList = new List<InvoiceGroup>();

            foreach (InvoiceGroup item in domainObject)
            {
                repository.Add(item);
                returnList.Add(item);
            }

            return returnList;
        }

        public void UpdateOne(InvoiceGroup domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<InvoiceGroup> domainObject)
        {
            foreach (InvoiceGroup item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(InvoiceGroup domainObject)
        {
            // Only InvoiceGroupID is read to pick the row to remove.
            repository.Remove(domainObject.InvoiceGroupID);
        }

        public void DeleteMany(List<InvoiceGroup> domainObject)
        {
            foreach (InvoiceGroup item in domainObject)
            {
                repository.Remove(item.InvoiceGroupID);
            }
        }

        /// <summary>
        /// Search InvoiceGroup
        /// </summary>
        /// <returns>A list for search result for InvoiceGroup</returns>
        public List<InvoiceGroup> Search(ServiceObjects.WCFSearchParameter domainObject)
        {           
            // Filters come from fixed slots: SearchObjects[0] is Active, SearchInts[0] to [6] hold
            // the IDs, the name search type, the finance period and the parent, and
            // SearchStrings[0] and [1] hold the name and the reference, so callers must fill the
            // slots in exactly this order.
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? ContractCurrencyId = domainObject.SearchInts[0];
            int? ContractId = domainObject.SearchInts[1];
            int? InvoiceGroupID = domainObject.SearchInts[2];
            int? Exclusive = domainObject.SearchInts[3];
            int? GroupNameSearchType = domainObject.SearchInts[4];
            int? FinanceperiodID = domainObject.SearchInts[5];
            int? ParentInvoiceGroupID = domainObject.SearchInts[6];
            string GroupName = domainObject.SearchStrings[0];
            string IGReference = domainObject.SearchStrings[1];
            
            // GroupName is combined with its search type through SearchHelper.StringOp into one
            // argument, while IGReference is passed as given. The repository takes Active fifth,
            // not first as it is read above.
            return repository.GetInvoiceGroupSearch(ContractCurrencyId, ContractId, InvoiceGroupID, SearchHelper.StringOp(GroupNameSearchType, GroupName), Active, Exclusive, FinanceperiodID, ParentInvoiceGroupID, IGReference);
        }

        /// <summary>
        /// Get InvoiceGroup by ContractID
        /// </summary>
        /// <returns>A list of InvoiceGroup</returns>
        public List<InvoiceGroup> GetInvoiceGroupByContractID(int contractID)
        {
            return repository.GetInvoiceGroupByContractID(contractID);
        }
    }

}
