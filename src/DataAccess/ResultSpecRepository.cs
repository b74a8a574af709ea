using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ResultSpecRepository : Repository<ResultSpec>
    {
        public ResultSpecRepository(string databaseName) : base(databaseName, "ResultSpecID")
        {
        }

        public List<ResultSpec> GetAllFromResultSpec()
        {
            return GetAll();
        }

        public List<ResultSpec> GetManyResultSpecsByField(string xmlFields, string searchField, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xmlFields, searchField, "", dbTransaction);
        }

        public ResultSpec GetResultSpecByResultSpecID(long resultSpecID)
        {
            return GetOne(resultSpecID);
        }

        /// <summary>
        /// jobId, sampleId, compTypeId, elemName, sampleTypeDesc, repId, packageId, versionNo name no column of ResultSpec, so they filter nothing.
        /// </summary>
        public List<ResultSpec> GetResultSpecSearch(long? jobId, long? sampleId, int? compTypeId, string elemName, string sampleTypeDesc, int? repId, int? packageId, int? specId, int? versionNo, string specName)
        {
            return Search(new { jobId, sampleId, compTypeId, elemName, sampleTypeDesc, repId, packageId, specId, versionNo, specName });
        }

        public List<ResultSpec> ProcessManyResultSpecXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
