using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ResultSpecLimitRepository : Repository<ResultSpecLimit>
    {
        public ResultSpecLimitRepository(string databaseName) : base(databaseName, "ResultSpecLimitID")
        {
        }

        public List<ResultSpecLimit> GetAllFromResultSpecLimit()
        {
            return GetAll();
        }

        /// <summary>
        /// The limits whose column searchField holds one of the ids of the XML list; for
        /// "SampleID", the limits on the results of those samples.
        /// </summary>
        public List<ResultSpecLimit> GetManyResultSpecLimitByIDs(string xmlFields, string searchField, DbTransaction dbTransaction = null)
        {
            if (searchField != "SampleID")
                return GetManyByField(xmlFields, searchField, "", dbTransaction);
            return Query<ResultSpecLimit>("SELECT * FROM ResultSpecLimit WHERE ResultID IN (SELECT ResultID FROM Result WHERE SampleID IN @ids) ORDER BY ResultSpecLimitID",
                new { ids = XDocument.Parse(xmlFields).Root.Elements().Select(e => e.Value).ToArray() }, dbTransaction);
        }

        public List<ResultSpecLimit> GetManyResultSpecLimitsByField(string xmlFields, string searchField, string extraParameter)
        {
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public ResultSpecLimit GetResultSpecLimitByResultSpecLimitID(int resultSpecLimitID)
        {
            return GetOne(resultSpecLimitID);
        }

        /// <summary>
        /// opt, resultTypeID, repId name no column of ResultSpecLimit, so they filter nothing.
        /// </summary>
        public List<ResultSpecLimit> GetResultSpecLimitSearch(int? limitTypeID, long? resultID, int? resultSpecLimitID, string operator2, string specName, int? opt, int? resultTypeID, int? repId, string lastUpdatedBy)
        {
            return Search(new { limitTypeID, resultID, resultSpecLimitID, operator2, specName, opt, resultTypeID, repId, lastUpdatedBy });
        }

        public List<ResultSpecLimit> ProcessManyResultSpecLimitXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    

        /// <summary>
        /// The spec's limits on the results of the sample.
        /// </summary>
        public List<ResultSpecLimit> GetManyResultSpecLimitsBySampleIDAndSpecID(long sampleID, int specID)
        {
            return Query<ResultSpecLimit>("SELECT * FROM ResultSpecLimit WHERE SpecID = @specID AND ResultID IN (SELECT ResultID FROM Result WHERE SampleID = @sampleID) ORDER BY ResultSpecLimitID", new { sampleID, specID });
        }

        public void DeleteResultSpecLimitBySampleIDAndSpecID(long sampleID, int specID)
        {
            Execute("DELETE FROM ResultSpecLimit WHERE SpecID = @specID AND ResultID IN (SELECT ResultID FROM Result WHERE SampleID = @sampleID)", new { sampleID, specID });
        }

        /// <summary>
        /// The document holds one element a pair, with SampleID and SpecID child elements; the
        /// limits of each pair are removed, all in one transaction.
        /// </summary>
        public void DeleteResultSpecLimitBySampleIDsAndSpecIDs(string xml)
        {
            InTransaction(transaction =>
            {
                foreach (XElement pair in XDocument.Parse(xml).Root.Elements())
                    Execute("DELETE FROM ResultSpecLimit WHERE SpecID = @specID AND ResultID IN (SELECT ResultID FROM Result WHERE SampleID = @sampleID)",
                        new { sampleID = (long)pair.Element("SampleID"), specID = (int)pair.Element("SpecID") }, transaction);
                return 0;
            });
        }
}
}
