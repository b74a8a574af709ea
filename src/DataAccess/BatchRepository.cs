using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class BatchRepository : Repository<Batch>
    {
        public BatchRepository(string databaseName) : base(databaseName, "BatchID")
        {
        }

        public List<Batch> GetAllFromBatch()
        {
            return GetAll();
        }

        public Batch GetBatchByBatchID(long batchID)
        {
            return GetOne(batchID);
        }

        /// <summary>
        /// batchDateTo, batchDate, batchNameFromOp, batchNameToOp, isCustomerTo, batchDateOp, receiptNoFromOp, batchDateFrom, receiptNoToOp, receiptNoOp, receiptNoFrom, receiptNoTo, batchStatusOp, receiptNo, isCustomerFrom, batchCategoryFrom, batchCategoryTo name no column of Batch, so they filter nothing.
        /// schemeIDOp filters nothing: the controller passes no SchemeID value of its own.
        /// </summary>
        public List<Batch> GetBatchSearch(long? batchIDFrom, int? schemeIDFrom, string batchNameFrom, string batchNameTo, int? schemeIDTo, string batchDateTo, string batchDate, int? schemeIDOp, string batchName, int? batchNameFromOp, int? batchNameToOp, bool? isCustomerTo, long? batchIDTo, int? batchDateOp, int? receiptNoFromOp, string batchDateFrom, long? batchID, int? receiptNoToOp, int? receiptNoOp, string receiptNoFrom, string receiptNoTo, int? batchStatusOp, string receiptNo, bool? isCustomerFrom, string batchCategoryFrom, string batchCategoryTo)
        {
            return Search(new { batchIDFrom, schemeIDFrom, NameFrom = batchNameFrom, NameTo = batchNameTo, schemeIDTo, batchDateTo, batchDate, schemeIDOp, Name = batchName, batchNameFromOp, batchNameToOp, isCustomerTo, batchIDTo, batchDateOp, receiptNoFromOp, batchDateFrom, batchID, receiptNoToOp, receiptNoOp, receiptNoFrom, receiptNoTo, batchStatusOp, receiptNo, isCustomerFrom, batchCategoryFrom, batchCategoryTo });
        }

        /// <summary>
        /// A null scheme matches a batch of any scheme.
        /// </summary>
        public List<Batch> GetBatchByBatchIDAndSchemeID(long batchID, int? schemeID)
        {
            return Search(new { batchID, schemeID });
        }

        /// <summary>
        /// The batch name is the Name column; a null scheme matches a batch of any scheme.
        /// </summary>
        public List<Batch> GetBatchByBatchNameAndSchemeID(string batchName, int? schemeID)
        {
            return GetManyWhere(schemeID == null ? new { name = batchName } : new { name = batchName, schemeID });
        }
    }
}
