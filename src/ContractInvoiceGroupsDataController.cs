/*
 * Passes create, read, update, delete and search calls for ContractInvoiceGroups records to one
 * static repository, which the static constructor builds and all instances share. The list forms
 * loop over the single-item repository calls in list order. GetContractInvoiceGroupsByContractID
 * passes a contract ID straight to the matching repository query.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ContractInvoiceGroupsDataController : IDALDataController<ContractInvoiceGroups>
    {
        /// <summary>
        /// Shared by all instances and set once, with a fixed name string, before the class is
        /// first used.
        /// </summary>
        private static ContractInvoiceGroupsRepository repository;

        static ContractInvoiceGroupsDataController()
        { repository = new ContractInvoiceGroupsRepository("Oblavan"); }

        public  ContractInvoiceGroups GetOne(int ID)
        {
            return repository.GetContractInvoiceGroupsByContractInvoiceGroupsID(ID);
        }

        /// <summary>
        /// A null list throws before any lookup. Otherwise each ID gets its own lookup, in order,
        /// so duplicates repeat and an empty list returns empty.
        /// </summary>
        public  List<ContractInvoiceGroups> GetMany(List<int> ID)
        {
            if (ID == null)
            {
                throw new Exception("You must supply an id for ContractInvoiceGroups.GetMany.");
            }

            List<ContractInvoiceGroups> output = new List<ContractInvoiceGroups>();
            foreach (int id in ID)			    
            {
                output.Add(repository.GetContractInvoiceGroupsByContractInvoiceGroupsID(id));	
            }
            return output;

        }
		
		
		public  List<ContractInvoiceGroups> GetAll()
        {
            return repository.GetAllFromContractInvoiceGroups();
        }
        public  ContractInvoiceGroups InsertOne(ContractInvoiceGroups domainObject)
        {
            repository.Add(domainObject 
                    );
            return domainObject;
        }
        /// <summary>
        /// The returned list holds the same references as the input; an exception from Add ends the
        /// loop after the earlier items were added.
        /// </summary>
        public  List<ContractInvoiceGroups> InsertMany(List<ContractInvoiceGroups> domainObject)
        {
             List<ContractInvoiceGroups> output = new List<ContractInvoiceGroups>();
             foreach (ContractInvoiceGroups d in domainObject)
             {
                repository.Add(d 
                        );
                output.Add(d);
             }
             return output; 
        }
        public  void UpdateOne(ContractInvoiceGroups domainObject)
        {
            repository.Save(domainObject
                    );
        }

        public  void UpdateMany(List<ContractInvoiceGroups> domainObject)
        {
            foreach (ContractInvoiceGroups d in domainObject)
            {
                repository.Save(d
                        );
            }
        }

        /// <summary>
        /// Only the ID is used, so an object with just its ID set is enough.
        /// </summary>
        public  void DeleteOne(ContractInvoiceGroups domainObject)
        {
            repository.Remove(domainObject.ContractInvoiceGroupsID);

        }
        public  void DeleteMany(List<ContractInvoiceGroups> domainObject)
        {
            foreach (ContractInvoiceGroups d in domainObject)
            {
                repository.Remove(d.ContractInvoiceGroupsID);
            }
        }

    
        /// <summary>
        /// Reads six int slots and two string slots by position. Slot 3 is an operator code that
        /// SearchHelper.StringOp pairs with SearchStrings[0]. Active is passed as an int here, with
        /// no cast.
        /// </summary>
        public  List<ContractInvoiceGroups> Search(WCFSearchParameter domainObject)
        {
            int? where_ContractInvoiceGroupsID = domainObject.SearchInts[0];
            int? where_AdhocID = domainObject.SearchInts[1];
            int? where_ContractID = domainObject.SearchInts[2];
            int? where_GroupName_operator = domainObject.SearchInts[3];
            int? where_InvoiceCalcGroupID = domainObject.SearchInts[4];
            int? where_Active = domainObject.SearchInts[5];
            string where_GroupName = domainObject.SearchStrings[0];
            string where_CreatedBy = domainObject.SearchStrings[1];


            return repository.GetContractInvoiceGroupsSearch(
                 where_ContractInvoiceGroupsID, 
                where_AdhocID, 
                where_ContractID, 
                SearchHelper.StringOp(where_GroupName_operator, where_GroupName), 
                where_InvoiceCalcGroupID, 
                where_Active, 
                 where_CreatedBy 
                );
        }

        
        
        /// <summary>
        /// Returns whatever list the repository gives for that contract, with no filtering here.
        /// </summary>
        public List<ContractInvoiceGroups> GetContractInvoiceGroupsByContractID(int contractID)
        {
            return repository.GetContractInvoiceGroupsByContractID(contractID);
        }
    }
}
