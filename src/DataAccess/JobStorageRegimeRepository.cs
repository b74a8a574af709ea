/*
 * Reads and writes JobStorageRegime rows through the Repository base. Besides the plain lookups,
 * it passes XML documents on to the base: one selects rows by a field, one processes a document of
 * rows, and one reads a document into entities and inserts them. The methods that take an optional
 * DbTransaction let a caller run them inside its own transaction, while the bulk insert opens its
 * own.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobStorageRegimeRepository : Repository<JobStorageRegime>
    {
        public JobStorageRegimeRepository(string databaseName) : base(databaseName, "JobStorageRegimeID")
        {
        }

        public List<JobStorageRegime> GetManyJobStorageRegimeByIDs(string xmlFields, string searchField, DbTransaction dbTransaction = null)
        {
            // Unlike the JobSamplePreparationRepository lookup by field, this one forwards the
            // caller's transaction. The lookup can then run inside that transaction, alongside
            // rows it has already written.
            return GetManyByField(xmlFields, searchField, "", dbTransaction);
        }

        public List<JobStorageRegime> ProcessManyJobStorageRegimeXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }

        public JobStorageRegime GetJobStorageByJobStorageID(int jobStorageRegimeID)
        {
            return GetOne(jobStorageRegimeID);
        }

        public List<JobStorageRegime> GetAllFromJobStorage()
        {
            return GetAll();
        }

        /// <summary>
        /// Inserts every record of the document in one transaction and returns them, keys filled.
        /// </summary>
        public List<JobStorageRegime> InsertManyJobStorageRegimeXML(string xml)
        {
            // Every Add is given the same transaction, so the inserts of one document run
            // together. The list returned holds the same objects that were passed to Add.
            return InTransaction(transaction =>
            {
                List<JobStorageRegime> items = ReadXML(xml);
                items.ForEach(item => Add(item, transaction));
                return items;
            });
        }

        /// <summary>
        /// rCTID, searchString, rows, page, orderBy, orderDir and the condition values name no
        /// column of JobStorageRegime, so they filter nothing.
        /// </summary>
        public List<JobStorageRegime> GetJobStorageSearch(long? rCTID, int? sampleTypeID, int? storageActionID, string searchString, int? rows, int? page, long? jobID, int? orderBy, int? orderDir, int? condition1Type, string condition1String, string condition2Type, string condition2String)
        {
            // Only sampleTypeID, storageActionID and jobID are left out of the summary's list, so
            // those are the values that can narrow this search.
            return Search(new { rCTID, sampleTypeID, storageActionID, searchString, rows, page, jobID, orderBy, orderDir, condition1Type, condition1String, condition2Type, condition2String });
        }
    }
}
