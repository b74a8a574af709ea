using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller for contract details, using the same delegating pattern with one shared
    /// static repository.
    /// </summary>
    public class ContractDetailDataController : IDALDataController<ContractDetail>
    {
        /// <summary>
        /// Shared by all instances and threads and set once in the static constructor.
        /// </summary>
        private static ContractDetailRepository repository;
        static ContractDetailDataController()
        {
            repository = new ContractDetailRepository("Oblavan");
        }

        public ContractDetail GetOne(int iD)
        {
            return repository.GetContractDetailByContractDetailID(iD);
        }

        public List<ContractDetail> GetMany(List<int> iD)
        {
            // Only null throws; an empty list returns empty.
            if (iD == null) //Placeholder for other get criteria.
            {
                throw new Exception("You must supply an id for ContractDetail.GetMany.");
            }

            //We cannot query on a list, as linq-to-sql does not support it, so iterate, get and add them one by one.
            List<ContractDetail> ls = new List<ContractDetail>();
            // One lookup per id, keeping input order and duplicates.
            foreach (int id in iD)
            {
                ls.Add(repository.GetContractDetailByContractDetailID(id));
            }
            return ls;
        }

        /// <summary>
        /// get all Contract Details.
        /// </summary>
        public List<ContractDetail> GetAll()
        {
            return repository.GetAllFromContractDetail();
        }

        
        /// <summary>
        /// Saves the new ContractDetail domain object to the repository.
        /// </summary>
        /// <returns>ContractDetail</returns>
        public ContractDetail InsertOne(ContractDetail domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }


        /// <summary>
        /// Saves the new ContractDetail domain objects to the repository.
        /// </summary>
        /// <returns>List<ContractDetail></returns>
        public List<ContractDetail> InsertMany(List<ContractDetail> domainObject)
        {
            List<ContractDetail> ls = new List<ContractDetail>();

            // Added one at a time; earlier adds stay if a later one fails.
            foreach (ContractDetail s in domainObject)
            {
                repository.Add(s);
                ls.Add(s);
            }
            return ls;
        }

        /// <summary>
        /// Update the DAO with the supplied ContractDetail domain object.
        /// </summary>
        public void UpdateOne(ContractDetail domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update the DAO with the supplied ContractDetail domain objects.
        /// </summary>
        public void UpdateMany(List<ContractDetail> domainObject)
        {
            // Saved in order, with no rollback on failure.
            foreach (ContractDetail o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Delete the supplied ContractDetail domain object from the DAO.
        /// </summary>
        public void DeleteOne(ContractDetail domainObject)
        {
            // Deletes by ContractDetailID only.
            repository.Remove(domainObject.ContractDetailID);
        }

        /// <summary>
        /// Delete the supplied ContractDetail domain objects from the DAO.
        /// </summary>
        public void DeleteMany(List<ContractDetail> domainObject)
        {
            foreach (ContractDetail o in domainObject)
            {
                repository.Remove(o.ContractDetailID);
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public List<ContractDetail> Search(WCFSearchParameter domainObject)
        {
            // Positional parameters: the indexes must match what the caller fills in, and a wrong
            // type or a short array throws.
            bool? DefaultLanguage = (bool?)domainObject.SearchObjects[0];
            int? ContractDetailID = domainObject.SearchInts[0];
            int? ContractID = domainObject.SearchInts[1];
            int? LanguageID = domainObject.SearchInts[2];
            int? QuoteID = domainObject.SearchInts[3];
            int? ApprovedByOperator = domainObject.SearchInts[4];
            int? CodModuleOperator = domainObject.SearchInts[5];
            int? Flags = domainObject.SearchInts[6];
            int? TATID = domainObject.SearchInts[7];
            string ApprovedBy = (domainObject.SearchStrings[0]);
            string CodModule = (domainObject.SearchStrings[1]);
            string DocPath = (domainObject.SearchStrings[2]);
            // Flags is passed as int, not cast to short like the other controllers, and DocPath is
            // passed without an operator.
            return repository.GetContractDetailSearch(ContractDetailID, ContractID, LanguageID, QuoteID, SearchHelper.StringOp(ApprovedByOperator, ApprovedBy), SearchHelper.StringOp(CodModuleOperator, CodModule), DefaultLanguage, Flags, TATID, DocPath);
        }
    }
}
