/*
 * Provides read and search access to Contract records through the generic Repository base, keyed
 * on ContractID. System is imported for the DateTime? filters of the search.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ContractRepository : Repository<Contract>
    {
        public ContractRepository(string databaseName) : base(databaseName, "ContractID")
        {
        }

        public List<Contract> GetAllFromContract()
        {
            return GetAll();
        }

        public Contract GetContractByContractID(int contractID)
        {
            // The int key is handed to GetOne as given; no range or existence check happens here.
            return GetOne(contractID);
        }

        /// <summary>
        /// contractNumber, taskProfileID, defaultActiveDays, supplierInd, customerInd, checkDate, contractName, flags, laboratoryID, defaultAnalityDueDays, statusCode, customerOrSupplierID, goodsRegisteredQuantumIntID, approvedBy, docPath, expirationDate, reminderDate name no column of Contract, so they filter nothing.
        /// </summary>
        public List<Contract> GetContractSearch(int? contractID, string contractNumber, int? taskProfileID, int? defaultActiveDays, bool? supplierInd, bool? customerInd, bool? checkDate, string contractName, short? flags, int? laboratoryID, int? defaultAnalityDueDays, string statusCode, int? customerOrSupplierID, int? goodsRegisteredQuantumIntID, string approvedBy, string docPath, DateTime? expirationDate, DateTime? reminderDate)
        {
            // All eighteen filters are sent by projection, so each property takes its parameter's
            // camel-case name, such as contractID. Nullable date filters such as expirationDate go
            // through as DateTime? values, and a null one is still present as a property.
            return Search(new { contractID, contractNumber, taskProfileID, defaultActiveDays, supplierInd, customerInd, checkDate, contractName, flags, laboratoryID, defaultAnalityDueDays, statusCode, customerOrSupplierID, goodsRegisteredQuantumIntID, approvedBy, docPath, expirationDate, reminderDate });
        }
    }
}
