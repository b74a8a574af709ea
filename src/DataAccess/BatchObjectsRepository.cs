/*
 * Gives batch-object rows named lookups by forwarding to the Repository base class, which is built
 * with BatchObjectsID as the key column name. Each reader is a single base call. Only the bulk
 * insert adds logic: it reads the records from XML and adds them one at a time inside one
 * InTransaction callback, so it can reread each stored row through that same transaction.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class BatchObjectsRepository : Repository<BatchObjects>
    {
        public BatchObjectsRepository(string databaseName) : base(databaseName, "BatchObjectsID")
        {
        }

        public List<BatchObjects> GetAllFromBatchObjects()
        {
            return GetAll();
        }

        public List<BatchObjects> GetBatchObjectsByBatchID(long batchID)
        {
            // GetManyWhere receives batchID as the member name of an anonymous object, and the
            // long value is passed as is.
            return GetManyWhere(new { batchID });
        }

        public BatchObjects GetBatchObjectsByBatchObjectsID(int batchObjectsID)
        {
            return GetOne(batchObjectsID);
        }

        public List<BatchObjects> GetBatchObjectsSearch(long? batchIDFrom, long? batchIDTo, long? batchID, string objectTypeFrom, long? sampleIDTo, int? objectIDFrom, int? objectIDTo, int? batchObjectsIDFrom, int? batchObjectsIDTo, int? batchObjectsID, string objectTypeTo)
        {
            return Search(new { batchIDFrom, batchIDTo, batchID, objectTypeFrom, sampleIDTo, objectIDFrom, objectIDTo, batchObjectsIDFrom, batchObjectsIDTo, batchObjectsID, objectTypeTo });
        }

        public List<BatchObjects> ProcessManyBatchObjectsXML(string xml)
        {
            return ProcessXML(xml);
        }

        public List<BatchObjects> GetManyBatchObjectsByBatchID(List<long> batchIDs)
        {
            return GetManyIn("BatchID", batchIDs);
        }

        /// <summary>
        /// Inserts every record of the document, each with a new key, and returns them as stored.
        /// </summary>
        public List<BatchObjects> InsertManyBatchObjectsXML(string xml)
        {
            return InTransaction(transaction =>
            {
                var stored = new List<BatchObjects>();
                foreach (BatchObjects item in ReadXML(xml))
                {
                    // The next line reads item.BatchObjectsID after Add, so Add is relied on to
                    // write the new key back onto the item.
                    item.BatchObjectsID = 0;
                    Add(item, transaction);
                    // The read goes through the same transaction as the insert, so the row added
                    // just before is visible to it.
                    stored.Add(GetOne(item.BatchObjectsID, transaction));
                }
                return stored;
            });
        }
    }
}
