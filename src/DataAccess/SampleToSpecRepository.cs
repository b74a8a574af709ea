/*
 * Reads SampleToSpec records linking samples and specs and writes them in bulk from XML,
 * forwarding each call to the Repository base. The base is given both SpecID and SampleID next to
 * the database name.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleToSpecRepository : Repository<SampleToSpec>
    {
        public SampleToSpecRepository(string databaseName) : base(databaseName, "SpecID", "SampleID")
        {
        }

        public List<SampleToSpec> GetAllFromSampleToSpec()
        {
            return GetAll();
        }

        public SampleToSpec GetSampleToSpecBySpecID(int specID)
        {
            // Takes the spec id alone; no sample id is passed to GetOne.
            return GetOne(specID);
        }

        /// <summary>
        /// sampleToSpecID, docid, filetypeid name no column of SampleToSpec, so they filter nothing.
        /// </summary>
        public List<SampleToSpec> GetSampleToSpecSearch(int? sampleToSpecID, long? sampleID, long? jobID, int? docid, int? filetypeid, int? flags, string createdby)
        {
            return Search(new { sampleToSpecID, sampleID, jobID, docid, filetypeid, flags, createdby });
        }

        public List<SampleToSpec> GetSampleToSpecsBySampleIDs(string sampleIDs, DbTransaction dbTransaction = null)
        {
            // sampleIDs is one string of ids, matched against the SampleID column; the optional
            // transaction is passed through unchanged.
            return GetManyByIDString("SampleID", sampleIDs, dbTransaction);
        }

        public List<SampleToSpec> ProcessManySampleToSpecXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
