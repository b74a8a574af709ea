using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    ///  Intermediates between the :
    ///   client software         and
    ///   entities/repository code.
    ///  The DataController is
    ///  a collection of methods that
    ///  relate to a object entity.
    /// </summary>
    /// <remarks>
    ///     <para>methods names are not qualified 
    ///         but the parameter passed to them are
    /// </para>   
    ///     <para>
    ///     1. GetMany: Queries data by specified business entity ID.
    ///     </para>   
    ///     <para>
    ///     2. GetAll: Queries data from all rows from specified business entity.
    ///     </para>   
    ///     <para>
    ///     3. InsertOne: Inserts child object to database
    ///     </para>   
    ///     <para>
    ///     4. InsertMany: Inserts child object to database.
    ///     </para>   
    ///     <para>
    ///     5. UpdateOne: Updates child object to database.
    ///     </para>   
    ///     <para>
    ///     6. UpdateMany: Updates child object to database.
    ///     </para>   
    ///     <para>
    ///     7. DeleteOne: Deletes record from child table.
    ///     </para>   
    ///     <para>
    ///     8. DeleteMany: Deletes several records from child table.
    ///     </para>   
    ///     <para>
    ///     9. Search: Search with given parameters
    ///     </para>   
    /// </remarks>
    public class JobTrackingWorkflowDataController : IDALDataController<JobTrackingWorkflow>
    {
        #region DECLARES
        /// <summary>
        /// Static variable retained for program lifetime
        /// instructs the DataController to use <see cref="DataAccess.JobTrackingWorkflowRepository" />
        /// to communicate with the necessary database.
        /// Action methods will look like : repository.[OrderAction];
        /// </summary>
        private static JobTrackingWorkflowRepository repository;

        #endregion
        #region CONSTRUCTORS
        /// <summary>
        /// Static constructor that instantiates <see cref="DataAccess.JobTrackingWorkflowRepository" /> repository to Oblavan
        /// Constructor has no paramters as per factory
        /// pattern for creation. Constructor sets its own implmentation.
        /// </summary>
        static JobTrackingWorkflowDataController()
        {
            // The static constructor runs once per AppDomain, before the first use of the class.
            // Every instance then shares this single repository, which is built with the name
            // "Oblavan". If the repository constructor throws, every later use of the class throws a
            // TypeInitializationException.
            repository = new JobTrackingWorkflowRepository("Oblavan");
        }
        #endregion

        #region FUNCTIONS

        #region GET

        /// <summary>
        /// Get valid single value from the passed id
        /// <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="iD">ID</param>
        /// <returns>A single <see cref="BusinessEntities.JobTrackingWorkflow"/></returns>
        public JobTrackingWorkflow GetOne(int iD)
        {
            // This passes straight through to the repository. What comes back for an ID with no
            // row depends on the repository.
            return repository.GetJobTrackingWorkflowByJobTrackingWorkflowID(iD);

        }

        /// <summary>
        /// Get multiple row values from a <see cref="List{T}"/> of ids.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="iD">list of id's</param>
        /// <returns>A list of business entities: <see cref="List{JobTrackingWorkflow}"/></returns>
        public List<JobTrackingWorkflow> GetMany(List<int> iD)
        {
            // Only a null list is rejected. An empty list returns an empty result without calling
            // the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobTrackingWorkflow.GetMany.");
            }

            List<JobTrackingWorkflow> items = new List<JobTrackingWorkflow>();

            // There is one repository call per ID, in list order. Duplicate IDs are fetched again
            // and appear twice in the result.
            foreach (int id in iD)
            {
                items.Add(repository.GetJobTrackingWorkflowByJobTrackingWorkflowID(id));
            }

            return items;
        }

        /// <summary>
        /// Get all rows.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <returns>A list of business entities: <see cref="List{JobTrackingWorkflow}"/></returns>
        public List<JobTrackingWorkflow> GetAll()
        {
            return
                repository.GetAllFromJobTrackingWorkflow();
        }

        #endregion
        #region INSERT

        /// <summary>
        /// Inserts one valid business entity into persistant storage
        /// repository.Add() runs a stored procedure and populates the
        /// business entities primary key.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns><see cref="JobTrackingWorkflow"/>Business Entity Inserted </returns>
        public JobTrackingWorkflow InsertOne(JobTrackingWorkflow domainObject)
        {

            repository.Add(domainObject);
            // The same instance is returned, with whatever the repository set on it during Add,
            // such as the new key.
            return domainObject;

        }

        /// <summary>
        /// Inserts many into persistant storage
        /// repository.Add() runs a stored procedure and populates the
        /// business entities primary key.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="domainObject"><see cref="List{JobTrackingWorkflow}"/>List of JobTrackingWorkflow entities to insert</param>
        /// <returns>A list of business entities: <see cref="List{JobTrackingWorkflow}"/></returns>
        public List<JobTrackingWorkflow> InsertMany(List<JobTrackingWorkflow> domainObject)
        {
            // The returned list holds the same instances that were passed in, in the same order.
            // If Add throws partway through, the earlier items stay inserted and the rest are
            // skipped.
            List<JobTrackingWorkflow> ids = new List<JobTrackingWorkflow>();
            foreach (JobTrackingWorkflow item in domainObject)
            {
                repository.Add(item);
                ids.Add(item);
            }

            return ids;
        }

        #endregion
        #region UPDATE

        /// <summary>
        /// Updates one valid business entity in persistant storage
        /// through repository.Save().
        /// <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(JobTrackingWorkflow domainObject)
        {

            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates many in persistant storage
        /// through repository.Save().
        /// <see cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="domainObject"><see cref="List{JobTrackingWorkflow}"/>List of JobTrackingWorkflow entities to update</param>
        public void UpdateMany(List<JobTrackingWorkflow> domainObject)
        {
            // Each item is saved in its own call, with no shared transaction here. A failure stops
            // the loop and leaves the earlier saves in place.
            foreach (JobTrackingWorkflow item in domainObject)
            {
                repository.Save(item);
            }
        }

        #endregion
        #region DELETE

        /// <summary>
        /// Deletes one business entity from persistant storage
        /// through repository.Remove() by its primary key.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="domainObject">Domain object to be deleted</param>
        public void DeleteOne(JobTrackingWorkflow domainObject)
        {
            // Only the primary key is sent. The other fields of the passed object are ignored.
            repository.Remove(domainObject.JobTrackingWorkflowID);

        }

        /// <summary>
        /// Deletes multiple business entities from persistant storage
        /// through repository.Remove() by their primary keys.
        /// <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="domainObject">List of Domain objects to be deleted</param>
        public void DeleteMany(List<JobTrackingWorkflow> domainObject)
        {
            // Items are removed one by one by key. A throw stops the loop after the removals
            // already done.
            foreach (JobTrackingWorkflow item in domainObject)
            {
                repository.Remove(item.JobTrackingWorkflowID);
            }

        }

        #endregion

        #region SEARCH

        /// <summary>
        /// Performs search on valid business entity in persistant storage.
        /// see <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="domainObject">
        /// Instance of WCFSearchParameter containing search parameters.
        /// </param>
        /// <returns><see cref="List{JobTrackingWorkflow}"/> 
        /// a collection of elements based on search parameters.
        /// </returns>
        public List<JobTrackingWorkflow> Search(
            WCFSearchParameter domainObject)
        {

            #region BOXING

            // SearchObjects is cast to an object array, and its first element is converted to a
            // boolean. A null element stays null, which leaves validity open.
            bool? isValid = domainObject.SearchObjects[0] == null ? null : System.Convert.ToBoolean(domainObject.SearchObjects[0]);
            // The positions in SearchInts, SearchBigInts and SearchStrings are the contract with
            // the client that builds the WCFSearchParameter. Reordering these reads changes which
            // column each value filters. Each array must hold at least as many entries as the
            // highest index read here, or an IndexOutOfRangeException is thrown.
            int? jobTrackingWorkflowID = domainObject.SearchInts[0];
            int? analysisLocationID = domainObject.SearchInts[1];
            int? jobID = domainObject.SearchInts[2];
            int? trackingProcessID = domainObject.SearchInts[3];
            int? parentTrackingProcessID = domainObject.SearchInts[4];
            // CurrentJobTrackingWorkflowDetailID is the only filter read from SearchBigInts, at
            // index 0. It is passed as the second argument of GetJobTrackingWorkflowSearch.
            long? currentJobTrackingWorkflowDetailID = domainObject.SearchBigInts[0];
            string belongsTo = domainObject.SearchStrings[0];
            string recordID = domainObject.SearchStrings[1];
            string actionRequired = domainObject.SearchStrings[2];

            #endregion

            // The repository takes its arguments in a different order than they are read above:
            // the long detail ID and isValid come right after the workflow ID, and actionRequired
            // comes last. Keep this call in step with the repository signature, not with the order
            // of the reads.
            return repository.GetJobTrackingWorkflowSearch(jobTrackingWorkflowID, currentJobTrackingWorkflowDetailID, isValid, belongsTo, recordID, analysisLocationID, jobID, trackingProcessID, parentTrackingProcessID, actionRequired);
        }

        /// <summary>
        /// Gets the workflow rows of a job, filtered by validity.
        /// see <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="jobID">The job.</param>
        /// <param name="isValid">The validity to match.</param>
        /// <returns><see cref="List{JobTrackingWorkflow}"/> 
        /// the matching workflow rows.
        /// </returns>
        public List<JobTrackingWorkflow> SearchJobTrackingWorkflowByJobID(long jobID, bool isValid)
        {
            // Only the job and validity filter; the nulls leave the other filter slots open.
            return repository.GetJobTrackingWorkflowSearch(null, null, isValid, null, null, null, jobID, null, null, null);
        }

        /// <summary>
        /// Gets all workflow rows of a job.
        /// see <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="jobID">The job.</param>
        /// <returns><see cref="List{JobTrackingWorkflow}"/> 
        /// the workflow rows of the job.
        /// </returns>
        public List<JobTrackingWorkflow> SearchJobTrackingWorkflowByJobID(long jobID)
        {
            // Same call as the overload above, except that isValid is null instead of a fixed
            // value.
            return repository.GetJobTrackingWorkflowSearch(null, null, null, null, null, null, jobID, null, null, null);
        }

        /// <summary>
        /// Saves the workflow and detail rows of a job in one call,
        /// passing both to the repository as XML.
        /// see <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="jobID">The job.</param>
        /// <param name="lstJobTrackingWorkflow">The workflow rows to save.</param>
        /// <param name="lstJobTrackingWorkflowDetail">The detail rows to save.</param>
        public void SaveJobTracking(long jobID, List<JobTrackingWorkflow> lstJobTrackingWorkflow, List<JobTrackingWorkflowDetail> lstJobTrackingWorkflowDetail)
        {

            // A throwaway entity carries the job ID and the two XML documents to
            // InsertJobTracking. Its other fields keep their defaults and are not filled in here.
            JobTrackingWorkflow objJobTrackingWorkflow = new JobTrackingWorkflow();
            objJobTrackingWorkflow.JobID = jobID;
            // Both lists are turned into XML before the single repository call. A null list throws
            // a NullReferenceException from the foreach in the builder. An empty list still
            // produces a root element with no rows, for example "<JOB></JOB>" plus a line break.
            objJobTrackingWorkflow.XMLJobTrackingWorkflow = MakeJobTrackingWorkflowXMLString(lstJobTrackingWorkflow);
            objJobTrackingWorkflow.XMLJobTrackingWorkflowDetail = MakeJobTrackingWorkflowDetailXMLString(lstJobTrackingWorkflowDetail);

            // Workflow and detail rows travel together in one call, so they reach the database as
            // a single request rather than as separate Add or Save calls.
            repository.InsertJobTracking(objJobTrackingWorkflow);
        }

        /// <summary>
        /// Builds the XML of the workflow rows saved with a job.
        /// see <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="lstJobTrackingWorkflow">The workflow rows.</param>
        /// <returns>The XML string.</returns>
        private string MakeJobTrackingWorkflowXMLString(List<JobTrackingWorkflow> lstJobTrackingWorkflow)
        {
            StringBuilder xml = new StringBuilder();
            // Append is used here, not AppendLine, so the first row element follows the root tag
            // on the same line. Every later element ends with a line break.
            xml.Append("<JOB>");
            foreach (JobTrackingWorkflow item in lstJobTrackingWorkflow)
            {

                xml.AppendLine("<JobTrackingWorkflow>");
                // Every value is written as element text. Non-nullable numbers use ToString()
                // under the current culture. For example, ID 42 becomes
                // "<JobTrackingWorkflowID>42</JobTrackingWorkflowID>".
                xml.AppendLine("<JobTrackingWorkflowID>" + item.JobTrackingWorkflowID.ToString() + "</JobTrackingWorkflowID>");
                xml.AppendLine("<AnalysisLocationID>" + item.AnalysisLocationID.ToString() + "</AnalysisLocationID>");
                xml.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");
                xml.AppendLine("<TrackingProcessID>" + item.TrackingProcessID.ToString() + "</TrackingProcessID>");
                xml.AppendLine("<ParentTrackingProcessID>" + item.ParentTrackingProcessID.ToString() + "</ParentTrackingProcessID>");
                // String fields go through Global.ReplaceSepciaCharacterXML before they are placed
                // between tags. The numeric fields are written without it.
                xml.AppendLine("<ConnectingString>" + Global.ReplaceSepciaCharacterXML(item.ConnectingString) + "</ConnectingString>");
                // A nullable field without a value is written as an empty element instead of being
                // left out. This keeps the same set of elements in every row.
                if (item.InputFromTrackingProcessID.HasValue == false)
                {
                    xml.AppendLine("<InputFromTrackingProcessID></InputFromTrackingProcessID>");
                }
                else
                {
                    xml.AppendLine("<InputFromTrackingProcessID>" + item.InputFromTrackingProcessID.Value.ToString() + "</InputFromTrackingProcessID>");
                }
                xml.AppendLine("<Sequence>" + item.Sequence.ToString() + "</Sequence>");
                // A bool's ToString() writes "True" or "False" here. The detail XML writes the
                // same field as 1 or 0. Whatever reads the two documents must accept both forms.
                xml.AppendLine("<IsValid>" + item.IsValid.ToString() + "</IsValid>");
                if (item.CurrentJobTrackingWorkflowDetailID.HasValue == false)
                {
                    xml.AppendLine("<CurrentJobTrackingWorkflowDetailID></CurrentJobTrackingWorkflowDetailID>");
                }
                else
                {
                    xml.AppendLine("<CurrentJobTrackingWorkflowDetailID>" + item.CurrentJobTrackingWorkflowDetailID.Value.ToString() + "</CurrentJobTrackingWorkflowDetailID>");
                }
                if (item.WorkCenterID.HasValue == false)
                {
                    xml.AppendLine("<WorkCenterID></WorkCenterID>");
                }
                else
                {
                    xml.AppendLine("<WorkCenterID>" + item.WorkCenterID.Value.ToString() + "</WorkCenterID>");
                }
                if (item.SchemeID.HasValue == false)
                {
                    xml.AppendLine("<SchemeID></SchemeID>");
                }
                else
                {
                    xml.AppendLine("<SchemeID>" + item.SchemeID.Value.ToString() + "</SchemeID>");
                }
                xml.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                xml.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
                if (item.Flags.HasValue == false)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }

                xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xml.AppendLine("</JobTrackingWorkflow>");
            }
            // The root closes after all rows. Each row is wrapped in its own JobTrackingWorkflow
            // element.
            xml.AppendLine("</JOB>");

            return xml.ToString();
        }

        /// <summary>
        /// Builds the XML of the workflow detail rows saved with a job.
        /// see <seealso cref="BusinessEntities.JobTrackingWorkflowDetail"/>
        /// </summary>
        /// <param name="lstJobTrackingWorkflowDetail">The detail rows.</param>
        /// <returns>The XML string.</returns>
        private string MakeJobTrackingWorkflowDetailXMLString(List<JobTrackingWorkflowDetail> lstJobTrackingWorkflowDetail)
        {
            StringBuilder xml = new StringBuilder();
            // The detail document uses the same root name, JOB, as the workflow document. The two
            // are told apart by their row element names and by the property each one is assigned
            // to.
            xml.Append("<JOB>");
            foreach (JobTrackingWorkflowDetail item in lstJobTrackingWorkflowDetail)
            {

                xml.AppendLine("<JobTrackingWorkflowDetail>");
                xml.AppendLine("<JobTrackingWorkflowDetailID>" + item.JobTrackingWorkflowDetailID.ToString() + "</JobTrackingWorkflowDetailID>");
                xml.AppendLine("<JobTrackingWorkflowID>" + item.JobTrackingWorkflowID.ToString() + "</JobTrackingWorkflowID>");
                xml.AppendLine("<StatusID>" + item.StatusID.ToString() + "</StatusID>");
                // UpdatedBy is written with ToString() and is not passed through
                // ReplaceSepciaCharacterXML, unlike the string fields in the workflow XML.
                xml.AppendLine("<UpdatedBy>" + item.UpdatedBy.ToString() + "</UpdatedBy>");
                // The custom format pairs a 12-hour "hh" with the "tt" designator. For example,
                // 14:05:09 on 3 March 2020 becomes "2020-03-03 02:05:09 PM". Dropping "tt" would
                // make afternoon and morning times identical. "tt" uses the invariant culture, so
                // it is always "AM" or "PM".
                xml.AppendLine("<UpdatedOn>" + item.UpdatedOn.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</UpdatedOn>");
                // IsValid is written as 1 or 0, not as "True"/"False" as in the workflow XML.
                xml.AppendLine("<IsValid>" + Convert.ToString(item.IsValid ? 1 : 0) + "</IsValid>");
                xml.AppendLine("</JobTrackingWorkflowDetail>");

            }
            xml.AppendLine("</JOB>");

            return xml.ToString();
        }



        /// <summary>
        /// Sends the given workflow rows as XML to the repository
        /// for processing.
        /// see <seealso cref="BusinessEntities.JobTrackingWorkflow"/>
        /// </summary>
        /// <param name="items">The workflow rows.</param>
        /// <returns><see cref="List{JobTrackingWorkflow}"/> 
        /// the rows returned by the repository.
        /// </returns>
        public List<JobTrackingWorkflow> ProcessManyJobTrackingWorkflowXML(List<JobTrackingWorkflow> items)
        {
            StringBuilder xml = new StringBuilder();
            // This builder repeats the element layout of MakeJobTrackingWorkflowXMLString, but
            // with the root JobTrackingWorkflows. A field added to one layout is not picked up by
            // the other.
            xml.Append("<JobTrackingWorkflows>");
            foreach (JobTrackingWorkflow item in items)
            {
                xml.AppendLine("<JobTrackingWorkflow>");
                xml.AppendLine("<JobTrackingWorkflowID>" + item.JobTrackingWorkflowID.ToString() + "</JobTrackingWorkflowID>");
                xml.AppendLine("<AnalysisLocationID>" + item.AnalysisLocationID.ToString() + "</AnalysisLocationID>");
                xml.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");
                xml.AppendLine("<TrackingProcessID>" + item.TrackingProcessID.ToString() + "</TrackingProcessID>");
                xml.AppendLine("<ParentTrackingProcessID>" + item.ParentTrackingProcessID.ToString() + "</ParentTrackingProcessID>");
                xml.AppendLine("<ConnectingString>" + Global.ReplaceSepciaCharacterXML(item.ConnectingString) + "</ConnectingString>");
                if (item.InputFromTrackingProcessID.HasValue == false)
                {
                    xml.AppendLine("<InputFromTrackingProcessID></InputFromTrackingProcessID>");
                }
                else
                {
                    xml.AppendLine("<InputFromTrackingProcessID>" + item.InputFromTrackingProcessID.Value.ToString() + "</InputFromTrackingProcessID>");
                }
                xml.AppendLine("<Sequence>" + item.Sequence.ToString() + "</Sequence>");
                xml.AppendLine("<IsValid>" + item.IsValid.ToString() + "</IsValid>");
                if (item.CurrentJobTrackingWorkflowDetailID.HasValue == false)
                {
                    xml.AppendLine("<CurrentJobTrackingWorkflowDetailID></CurrentJobTrackingWorkflowDetailID>");
                }
                else
                {
                    xml.AppendLine("<CurrentJobTrackingWorkflowDetailID>" + item.CurrentJobTrackingWorkflowDetailID.Value.ToString() + "</CurrentJobTrackingWorkflowDetailID>");
                }
                if (item.WorkCenterID.HasValue == false)
                {
                    xml.AppendLine("<WorkCenterID></WorkCenterID>");
                }
                else
                {
                    xml.AppendLine("<WorkCenterID>" + item.WorkCenterID.Value.ToString() + "</WorkCenterID>");
                }
                if (item.SchemeID.HasValue == false)
                {
                    xml.AppendLine("<SchemeID></SchemeID>");
                }
                else
                {
                    xml.AppendLine("<SchemeID>" + item.SchemeID.Value.ToString() + "</SchemeID>");
                }
                xml.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                xml.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
                if (item.Flags.HasValue == false)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }

                xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xml.AppendLine("</JobTrackingWorkflow>");
            }

            xml.AppendLine("</JobTrackingWorkflows>");

            // The repository receives the whole list as one XML string, and its result is returned
            // as is. The items passed in are not updated by this method.
            return repository.ProcessManyJobTrackingWorkflowXML(xml.ToString());
        }
        #endregion
        #endregion
    }
}
