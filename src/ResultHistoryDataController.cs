#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

#endregion Using Directives

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// The Result History Data Controller
    /// </summary>
    public class ResultHistoryDataController : IDALDataBigIntController<ResultHistory>
    {
        #region Member Variables

        /// <summary>
        /// Shared by every instance of the controller. It is created once by the static
        /// constructor, so all callers use the same repository.
        /// </summary>
        private static ResultHistoryRepository repository;

        #endregion Member Variables

        /// <summary>
        /// Static constructor for Result History Controller 
        /// </summary>
        static ResultHistoryDataController()
        {
            // The repository is built on the named connection entry "Oblavan". Every call in this
            // controller goes through that one connection name.
            repository = new ResultHistoryRepository("Oblavan");
        }

        /// <summary>
        /// GetOneResultHistory
        /// </summary>
        /// <param name="iD">ID of Result History</param>
        /// <returns>Returns Result History Details</returns>
        public ResultHistory GetOne(long iD)
        {
            // The lookup is keyed by result ID, not history ID, so a result with several history
            // rows returns only the first row the repository gives back. It returns null when
            // there are none.
            return repository.GetResultHistoryByResultID(iD).FirstOrDefault();
        }

        /// <summary>
        /// GetResultHistoryByResultID
        /// </summary>
        /// <param name="iD">ID of Result</param>
        /// <returns>Returns List of Result History based on ID</returns>
        public List<ResultHistory> GetResultHistoryByResultID(long iD)
        {
            return repository.GetResultHistoryByResultID(iD);
        }

        /// <summary>
        /// GetManyResultHistory
        /// </summary>
        /// <param name="iD">ID of Result History</param>
        /// <returns>Returns List of Result History</returns>
        public List<ResultHistory> GetMany(List<long> iD)
        {
            // A null list throws, but an empty list returns an empty result with no repository
            // calls.
            if (iD == null) throw new Exception("You must supply an id for ResultHistory.GetMany.");

            List<ResultHistory> results = new List<ResultHistory>();

            foreach (long value in iD)
            {
                // AddRange is used because each result ID can yield many history rows. The output
                // is flattened, so rows can no longer be traced back to their input ID except
                // through their own ResultID.
                results.AddRange(repository.GetResultHistoryByResultID(value));
            }

            return results;
        }

        /// <summary>
        /// GetAllResultHistory
        /// </summary>
        /// <returns>Returns List of Result History </returns>
        public List<ResultHistory> GetAll()
        {
            return repository.GetAllFromResultHistory();
        }

        /// <summary>
        /// Inserts a Result History Record
        /// </summary>
        /// <param name="domainObject">Insert ResultHistory</param>
        /// <returns></returns>
        public ResultHistory InsertOne(ResultHistory domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts Many Result History in a loop
        /// </summary>
        /// <param name="domainObject">Insert ResultHistory List</param>
        /// <returns>Returns Inserted ResultHistory List</returns>
        public List<ResultHistory> InsertMany(List<ResultHistory> domainObject)
        {
            List<ResultHistory> savedResultHistory = new List<ResultHistory>();
            foreach (ResultHistory prod in domainObject)
            {
                repository.Add(prod);
                savedResultHistory.Add(prod);
            }

            return savedResultHistory;
        }

        /// <summary>
        /// Updates a Result History Record
        /// </summary>
        /// <param name="domainObject">Updated ResultHistory object</param>
        public void UpdateOne(ResultHistory domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates Many Result History in a loop
        /// </summary>
        /// <param name="domainObject">Updated ResultHistory object</param>
        public void UpdateMany(List<ResultHistory> domainObject)
        {
            foreach (ResultHistory prod in domainObject)
            {
                repository.Save(prod);
            }
        }

        /// <summary>
        /// Delete a Result History record
        /// </summary>
        /// <param name="domainObject">Delete Result History object</param>
        public void DeleteOne(ResultHistory domainObject)
        {
            // Removal is by ResultID, so any history rows the repository keys on that result go
            // with it, not just the one object passed.
            repository.Remove(domainObject.ResultID);
        }

        /// <summary>
        /// Delete Many Result History in a loop
        /// </summary>
        /// <param name="domainObject">Delete Result History object</param>
        public void DeleteMany(List<ResultHistory> domainObject)
        {
            foreach (ResultHistory prod in domainObject)
            {
                repository.Remove(prod.ResultID);
            }
        }

        /// <summary>
        /// Search ResultHistory based on different paramaters
        /// </summary>
        /// <param name="domainObject">Result History WCFSearchParameter</param>
        /// <returns>Returns the List of Results History</returns>
        public List<ResultHistory> Search(WCFSearchParameter domainObject)
        {
            // The positions within SearchInts, SearchStrings and SearchBigInts are the contract
            // with the caller. Reordering these reads silently changes which filter each value
            // feeds, and too short an array throws on indexing.
            int? opt = domainObject.SearchInts[0];
            int? versionNo = domainObject.SearchInts[1];
            int? specId = domainObject.SearchInts[2];
            int? jobId = domainObject.SearchInts[3];
            int? resultTypeID = domainObject.SearchInts[4];

            string sampleNumber = domainObject.SearchStrings[0];
            string specName = domainObject.SearchStrings[1];
            string lastUpdatedBy = domainObject.SearchStrings[2];

            long? sampleId = domainObject.SearchBigInts[0];

            long? resultId = domainObject.SearchBigInts[1];

            // StringOp pairs an int with a string, so the first argument gets version number with
            // sample number and the fifth gets spec ID with spec name. The argument order must
            // match the repository signature exactly.
            return repository.GetResultHistorySearch(
                            SearchHelper.StringOp(versionNo, sampleNumber),
                            sampleId,
                            opt,
                            resultId,
                            SearchHelper.StringOp(specId, specName),
                            jobId,
                            resultTypeID,
                            lastUpdatedBy);
                            
        }
        /// <summary>
        /// To Insert ResultHistory Intial Deltas
        /// </summary>
        /// <param name="auditId">Current Auditi Id</param>
        /// <param name="xml">Result XML</param>
        /// <param name="deltasOnly">Whether only deltas are inserted</param>
        /// <param name="dbTransaction">The database transaction</param>
        public void InsertResultHistoryDeltas(long auditId, string xml, bool deltasOnly, DbTransaction dbTransaction = null)
        {
            repository.InsertResultHistoryDeltas(auditId, xml, deltasOnly, dbTransaction);
        }

        /// <summary>
        /// Save Result History 
        /// </summary>
        /// <param name="auditID"></param>
        /// <param name="resultList"></param>
        /// <param name="dbTransaction"></param>
        public void SaveResultHistory(long auditID, IList<Result> resultList, DbTransaction dbTransaction = null)
        {
            // An empty list returns before any XML is built, so no history delta is written for
            // it. A null list throws here rather than being treated as empty.
            if (resultList.Count <= 0)
                return;

            string resultXml = GetResultXml(resultList); //serialize and get XML  
            if (!string.IsNullOrEmpty(resultXml))
            {
                // Passes true for deltasOnly, so only changed values are recorded under the given
                // audit ID. The insert joins the caller's transaction when one is supplied.
                InsertResultHistoryDeltas(auditID, resultXml, true, dbTransaction);
            }
        }

        /// <summary>
        /// Convert to xml
        /// </summary>
        /// <param name="resultList"></param>
        /// <returns></returns>
        static string GetResultXml(IList<Result> resultList)
        {
            if (resultList == null || resultList.Count <= 0)
                return null;

            // The root tag is opened in the constructor without a newline, so the first Result
            // element follows on the same line. XML parsing is unaffected.
            StringBuilder resultXml = new StringBuilder("<JOB>");

            foreach (Result result in resultList)
            {
                resultXml.AppendLine("<Result>");
                // FormatedEntry is escaped for ampersands and angle brackets. Quotes pass
                // through unchanged.
                resultXml.AppendLine("<FormatedEntry>" + GetFormatedEntry(result.FormatedEntry) + "</FormatedEntry>");
                resultXml.AppendLine(string.Format("<ResultID>{0}</ResultID>", result.ResultID)); // ResultID
                resultXml.AppendLine("<LastUpdatedBy>" + result.LastUpdatedBy + "</LastUpdatedBy>");
                // A missing LastUpdatedOn is stamped with the local time at serialization. The
                // 12-hour "hh" plus "tt" format means 14:05 is written as "02:05:00 PM", so the
                // database must parse the AM/PM marker.
                resultXml.AppendLine("<LastUpdatedOn>" + (result.LastUpdatedOn ?? DateTime.Now).ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                // Entry is omitted entirely when null, rather than written as an empty element.
                // The database side must therefore treat an absent Entry as no value.
                if (result.Entry.HasValue) { resultXml.AppendLine("<Entry>" + GetFormatedEntry(Convert.ToString(result.Entry.Value, CultureInfo.InvariantCulture)) + "</Entry>"); }
                resultXml.AppendLine("</Result>");
            }

            resultXml.AppendLine("</JOB>");

            return resultXml.ToString();
        }

        private static string GetFormatedEntry(string objFormatedEntry)
        {
            // A null or empty input yields an empty string, so the element is always emitted, even
            // with no text.
            return !string.IsNullOrEmpty(objFormatedEntry) ? objFormatedEntry.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;") : string.Empty;
        }

    }
}
