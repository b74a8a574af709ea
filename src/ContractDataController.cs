using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller for contracts; it delegates everything to one static shared repository.
    /// </summary>
    public class ContractDataController : IDALDataController<Contract>
    {
        /// <summary>
        /// Created once and shared across all instances and threads.
        /// </summary>
        private static ContractRepository repository;
        static ContractDataController()
        {
            repository = new ContractRepository("Oblavan");
        }

        public Contract GetOne(int iD)
        {
            return repository.GetContractByContractID(iD);
        }

        public List<Contract> GetMany(List<int> iD)
        {
            // Only null is rejected; an empty list gives an empty result.
            if (iD == null) //Placeholder for other get criteria.
            {
                throw new Exception("You must supply an id for Contract.GetMany.");
            }

            //We cannot query on a list, as linq-to-sql does not support it, so iterate, get and add them one by one.
            List<Contract> ls = new List<Contract>();
            // One lookup per id, keeping input order and any duplicates.
            foreach (int id in iD)
            {
                ls.Add(repository.GetContractByContractID(id));
            }
            return ls;
        }

        /// <summary>
        /// get all Contracts.
        /// </summary>
        public List<Contract> GetAll()
        {
            return repository.GetAllFromContract();
        }

        
        /// <summary>
        /// Saves the new Contract domain object to the repository.
        /// </summary>
        /// <returns>Contract</returns>
        public Contract InsertOne(Contract domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }


        /// <summary>
        /// Saves the new Contract domain objects to the repository.
        /// </summary>
        /// <returns>List<Contract></returns>
        public List<Contract> InsertMany(List<Contract> domainObject)
        {
            List<Contract> ls = new List<Contract>();

            // Items are added one at a time, with no rollback of earlier adds if one fails.
            foreach (Contract s in domainObject)
            {
                repository.Add(s);
                ls.Add(s);
            }


            return ls;
        }

        /// <summary>
        /// Update the DAO with the supplied Contract domain object.
        /// </summary>
        public void UpdateOne(Contract domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update the DAO with the supplied Contract domain objects.
        /// </summary>
        public void UpdateMany(List<Contract> domainObject)
        {
            // Saved in sequence; an exception leaves earlier items saved.
            foreach (Contract o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Delete the supplied Contract domain object from the DAO.
        /// </summary>
        public void DeleteOne(Contract domainObject)
        {
            // Uses only ContractID.
            repository.Remove(domainObject.ContractID);
        }

        /// <summary>
        /// Delete the supplied Contract domain objects from the DAO.
        /// </summary>
        public void DeleteMany(List<Contract> domainObject)
        {
            foreach (Contract o in domainObject)
            {
                repository.Remove(o.ContractID);
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public List<Contract> Search(WCFSearchParameter domainObject)
        {
            // Positional parameters that must match the caller's fill order; a wrong type or a
            // short array throws.
            bool? CheckDate = (bool?)domainObject.SearchObjects[0];
            bool? SupplierInd = (bool?)domainObject.SearchObjects[1];
            bool? CustomerInd = (bool?)domainObject.SearchObjects[2];
            int? ContractID = domainObject.SearchInts[0];
            int? TaskProfileID = domainObject.SearchInts[1];
            int? DefaultActiveDays = domainObject.SearchInts[2];
            int? Flags = domainObject.SearchInts[3];
            int? LaboratoryID = domainObject.SearchInts[4];
            int? DefaultAnalityDueDays = domainObject.SearchInts[5];
            int? ContractNumberOperator = domainObject.SearchInts[6];
            int? ContractNameOperator = domainObject.SearchInts[7];
            int? StatusCodeOperator = domainObject.SearchInts[8];
            int? CustomerOrSupplierID = domainObject.SearchInts[9];
            int? GoodsRegisteredQuantumIntID = domainObject.SearchInts[10];
            string ContractNumber = (domainObject.SearchStrings[0]);
            string ContractName = (domainObject.SearchStrings[1]);
            string StatusCode = (domainObject.SearchStrings[2]);
            string ApprovedBy = (domainObject.SearchStrings[3]);
            // ApprovedBy and DocPath have no operator and are passed through raw.
            string DocPath = (domainObject.SearchStrings[4]);
            DateTime? ExpirationDate = null;
            DateTime? ReminderDate = null;
            // Dates are optional. Unless at least two are given, both stay null, so a single date
            // is ignored and a null SearchDates throws.
            if (domainObject.SearchDates.Length > 1)
            {
                ExpirationDate = domainObject.SearchDates[0];
                ReminderDate = domainObject.SearchDates[1];
            }


            // Flags is cast to short?, so values outside the short range wrap around in the
            // default unchecked context.
            return repository.GetContractSearch(ContractID, SearchHelper.StringOp(ContractNumberOperator, ContractNumber), TaskProfileID, DefaultActiveDays, SupplierInd, CustomerInd, CheckDate, SearchHelper.StringOp(ContractNameOperator, ContractName), (short?)Flags, LaboratoryID, DefaultAnalityDueDays, SearchHelper.StringOp(StatusCodeOperator, StatusCode), CustomerOrSupplierID, GoodsRegisteredQuantumIntID, ApprovedBy, DocPath, ExpirationDate, ReminderDate);
        }
    }
}
