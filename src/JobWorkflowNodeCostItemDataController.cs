/*
 * Forwards the standard controller operations for JobWorkflowNodeCostItem records to one
 * repository held in a static field and built once in the static constructor. Single-record
 * methods call the repository once, and list methods call it once per element in input order,
 * without a transaction. Search is the busiest part: it unpacks a boolean, nine integers and two
 * strings from a WCFSearchParameter and reorders them for the repository.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobWorkflowNodeCostItemDataController : IDALDataController<JobWorkflowNodeCostItem>
    {
        private static JobWorkflowNodeCostItemRepository repository;

        static JobWorkflowNodeCostItemDataController()
        {
            repository = new JobWorkflowNodeCostItemRepository("Oblavan");
        }

        public JobWorkflowNodeCostItem GetOne(int iD)
        {
            return repository.GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemID(iD);
        }

        /// <summary>
        /// One repository call per id, in input order; an empty list gives an empty result with no
        /// calls, and null throws a plain System.Exception.
        /// </summary>
        public List<JobWorkflowNodeCostItem> GetMany(List<int> iD)
        {
            if (iD == null) { throw new System.Exception("You must supply an id for JobWorkflowNodeCostItem.GetMany."); }

            var retList = new List<JobWorkflowNodeCostItem>();
            foreach (var ID in iD)
            {
                retList.Add(repository.GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemID(ID));
            }

            return retList;
        }

        public List<JobWorkflowNodeCostItem> GetAll()
        {
            return repository.GetAllFromJobWorkflowNodeCostItem();
        }

        public JobWorkflowNodeCostItem InsertOne(JobWorkflowNodeCostItem domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<JobWorkflowNodeCostItem> InsertMany(List<JobWorkflowNodeCostItem> domainObject)
        {
            var retlist = new List<JobWorkflowNodeCostItem>();
            foreach (var jobWorkflowNodeCostItem in domainObject)
            {
                repository.Add(jobWorkflowNodeCostItem);
                retlist.Add(jobWorkflowNodeCostItem);
            }
            return retlist;
        }

        public void UpdateOne(JobWorkflowNodeCostItem domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<JobWorkflowNodeCostItem> domainObject)
        {
            foreach (var jobWorkflowNodeCostItem in domainObject)
            {
                repository.Save(jobWorkflowNodeCostItem);
            }
        }

        /// <summary>
        /// Only JobWorkflowNodeCostItemID is read; a null object throws before the repository is
        /// reached.
        /// </summary>
        public void DeleteOne(JobWorkflowNodeCostItem domainObject)
        {
            repository.Remove(domainObject.JobWorkflowNodeCostItemID);
        }

        public void DeleteMany(List<JobWorkflowNodeCostItem> domainObject)
        {
            foreach (var jobWorkflowNodeCostItem in domainObject)
            {
                repository.Remove(jobWorkflowNodeCostItem.JobWorkflowNodeCostItemID);
            }
        }

        /// <summary>
        /// Needs at least one SearchObjects, nine SearchInts and two SearchStrings entries; fewer
        /// makes indexing fail before any repository call.
        /// </summary>
        public List<JobWorkflowNodeCostItem> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Unboxing to a nullable bool gives null for a null entry, and the stored value for a
            // boxed bool; any other type throws InvalidCastException.
            System.Boolean? IsBH = (System.Boolean?)domainObject.SearchObjects[0];
            var ClientID = domainObject.SearchInts[0];
            var ContactID = domainObject.SearchInts[1];
            var CompanyID = domainObject.SearchInts[2];
            var CostItemID = domainObject.SearchInts[3];
            var CostPeriodID = domainObject.SearchInts[4];
            var CostItemChargeRateID = domainObject.SearchInts[5];
            // The operator for CostItemCode sits at SearchInts[6], between the id filters, and is
            // combined with SearchStrings[0] through SearchHelper.StringOp.
            var CostItemCodeOp = domainObject.SearchInts[6];
            var CostItemChargeRateUnitOfMeasureID = domainObject.SearchInts[7];
            var CostItemChargeRateCurrencyID = domainObject.SearchInts[8];
            var CostItemCode = domainObject.SearchStrings[0];
            var CostItemChargeType = domainObject.SearchStrings[1];

            // The repository order differs from the read order: IsBH goes after the code filter
            // and before CostItemChargeRateID. CostItemChargeType is passed as it is, with no
            // operator.
            return repository.GetJobWorkflowNodeCostItemSearch(ClientID, ContactID, CompanyID, CostItemID, CostPeriodID, SearchHelper.StringOp(CostItemCodeOp, CostItemCode), IsBH, CostItemChargeRateID, CostItemChargeRateUnitOfMeasureID, CostItemChargeRateCurrencyID, CostItemChargeType);
        }
    }
}
