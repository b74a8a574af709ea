/*
 * Reads and writes JobSamplePreparation records by passing each call to one repository that is
 * created once and shared by every instance. Reads filter by record id, job id, client id,
 * location, sample ids, custom search values or an XML list of ids. The batch methods call the
 * repository once per item, so nothing here groups a batch into one unit of work. Deleting by job
 * id goes through a generic SQL controller with a stored-procedure command. Prep-check updates are
 * serialized into one XML document and sent in a single repository call.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobSamplePreparationDataController : IDALDataController<JobSamplePreparation>
    {
        /// <summary>
        /// Shared by every instance of this controller. It is assigned once by the static
        /// constructor before any member can use it.
        /// </summary>
        static JobSamplePreparationRepository repository;

        static JobSamplePreparationDataController()
        {
            // The runtime runs the static constructor once, before first use. The string argument
            // is passed to the repository unchanged.
            repository = new JobSamplePreparationRepository("Oblavan");
        }

        #region

        /// <summary>
        /// Get one JobSamplePreparation object by specifying the id.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public JobSamplePreparation GetOne(int iD)
        {
            // Whatever the repository returns for an unknown id is returned as is; no existence
            // check is made here.
            return repository.GetJobSamplePreparationByJobSamplePreparationID(iD);
        }

        /// <summary>
        /// The optional transaction lets a caller run this read inside a transaction it already
        /// holds. A null value is passed straight through.
        /// </summary>
        public List<JobSamplePreparation> GetJobSamplePreparationByJobID(long jobID, System.Data.Common.DbTransaction dbTransaction = null)
        {
            return repository.GetJobSamplePreparationByJobID(jobID, dbTransaction);
        }



        /// <summary>
        /// Get Many Job by IDS
        /// </summary>
        /// <param name="strXMLjobID"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public List<JobSamplePreparation> GetManyByIDS(string strXMLjobID, JobSamplePreparationGetMany FieldName)
        {
            // Null and empty strings are rejected before the repository is reached. The XML
            // content itself is not validated here.
            if (string.IsNullOrEmpty(strXMLjobID))
                throw new Exception("You must supply an XML containing job ids for JobSamplePreparation.GetManyByIDS.");

            // The enum member's name is sent as text, so renaming a member of
            // JobSamplePreparationGetMany changes what the repository receives.
            return repository.GetManyJobSamplePreparationByIDS(strXMLjobID, FieldName.ToString());
        }



        public List<JobSamplePreparation> GetJobSamplePreparationByClientID(int clientID)
        {
            return repository.GetJobSamplePreparationByClientID(clientID);
        }

        /// <summary>
        /// Get a list of JobSamplePreparation objects by providing a list of ids.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<JobSamplePreparation> GetMany(List<int> iD)
        {
            // A null list throws. An empty list skips the loop and returns an empty list without
            // touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobSamplePreparation.GetMany.");
            }
            else
            {
                List<JobSamplePreparation> list = new List<JobSamplePreparation>();

                // One lookup is made per id, in input order, and duplicates are kept. For example,
                // [5, 5, 7] makes three calls and yields three entries.
                foreach (var itemID in iD)
                {
                    list.Add(repository.GetJobSamplePreparationByJobSamplePreparationID(itemID));
                }

                return list;
            }
        }

        /// <summary>
        /// Get all JobSamplePreparation objects.
        /// </summary>
        /// <returns></returns>
        public List<JobSamplePreparation> GetAll()
        {
            // Uses the same repository query as GetAllFromJobSamplePreparation with a null
            // location, so both calls return the same result.
            return repository.GetAllFromJobSamplePreparation(null);
        }

        /// <summary>
        /// Get all JobSamplePreparation objects.
        /// </summary>
        /// <returns></returns>
        public List<JobSamplePreparation> GetAllFromJobSamplePreparation(int? locationID)
        {
            return repository.GetAllFromJobSamplePreparation(locationID);
        }

        public List<JobSamplePreparation> GetAllFromJobSamplePreparationMinerals(int? locationID)
        {
            return repository.GetAllFromJobSamplePreparationMinerals(locationID);
        }

        public List<JobSamplePreparation> GetSamplePrepStatus()
        {
            return repository.GetAllFromJobSamplePrepStatus();
        }

        /// <summary>
        /// Insert One JobSamplePreparation 
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public JobSamplePreparation InsertOne(JobSamplePreparation domainObject)
        {
            repository.Add(domainObject);
            // Returns the same reference that was passed in, so any change the repository makes to
            // the object during Add is what the caller sees.
            return domainObject;
        }

        public JobSamplePreparation InsertOne(JobSamplePreparation domainObject, System.Data.Common.DbTransaction dbTransaction)
        {
            // Same as the single-argument overload, but the insert joins the caller's transaction.
            repository.Add(domainObject, dbTransaction);
            return domainObject;
        }

        /// <summary>
        /// Insert Many JobSamplePreparation
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<JobSamplePreparation> InsertMany(List<JobSamplePreparation> domainObject)
        {
            List<JobSamplePreparation> list = new List<JobSamplePreparation>();

            // A null list throws at the foreach. If Add fails partway, the earlier items have
            // already been sent to the repository, and the exception propagates without a returned
            // list.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Update One JobSamplePreparation
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(JobSamplePreparation domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update Many JobSamplePreparation
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateMany(List<JobSamplePreparation> domainObject)
        {
            // Each item is saved in its own repository call. A failure stops the loop, but saves
            // already made are not undone here.
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete One JobSamplePreparation
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteOne(JobSamplePreparation domainObject)
        {
            // Only JobSamplePreparationID is read. The other properties of the object play no part
            // in the delete.
            repository.Remove(domainObject.JobSamplePreparationID);
        }

        /// <summary>
        /// Delete Many JobSamplePreparation
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteMany(List<JobSamplePreparation> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.JobSamplePreparationID);
            }
        }

        public void DeleteJobPreparationByJobID(long iJobID)
        {
            // Zero or negative ids return silently, without any database call.
            if (iJobID <= 0)
                return;

            WCFSearchParameter searchParameter = new WCFSearchParameter();

            // The command text goes in the third SearchObjects slot, and the first two are null.
            // The numeric id is appended as text; for example, 42 gives "exec
            // DeleteJobPreparationByJobID @jobID = 42".
            searchParameter.SearchObjects = new object[] { null, null, "exec DeleteJobPreparationByJobID @jobID = " + iJobID };

            ILSqlDataController SqlCtrl = new ILSqlDataController();
            // A new ILSqlDataController is created for each call, and the result of GenericSearch
            // is discarded.
            SqlCtrl.GenericSearch(searchParameter);
        }
        public List<JobSamplePreparation> GetJobSamplePreparationByManySampleID(string sampleID)
        {
            // Null or empty input throws. Otherwise the string is forwarded unparsed, so its
            // format is for the repository to interpret.
            if (string.IsNullOrEmpty(sampleID))
                throw new Exception("You must supply an SampleID for JobSamplePreparation.GetJobSamplePreparationByManySampleID.");
            return repository.GetJobSamplePreparationByManySampleID(sampleID);
        }

        public List<JobSamplePreparation> GetJobSamplePreparationByCustomSearchOptions(int? locationID, string jobName, int? clientID, string clientSampleNumber, int? worktypeID)
        {
            // All five filters are forwarded as given, with nulls passed through unchanged.
            return repository.GetJobSamplePreparationByCustomSearchOptions(locationID, jobName, clientID, clientSampleNumber, worktypeID);
        }


        /// <summary>
        /// Builds one JobSamplePreparationJob element per item inside a single root element. An
        /// empty list yields a root with no children, and a null list throws at the foreach.
        /// </summary>
        public void UpdateManyJobSamplePreparationPrepChecksXML(List<JobSamplePreparation> items)
        {
            System.Text.StringBuilder strXML = new System.Text.StringBuilder("<JobSamplePreparationPrepChecks>");

            foreach (JobSamplePreparation item in items)
            {
                strXML.AppendLine("<JobSamplePreparationJob>");

                // JobID and PulverizerStatusID are written for every item, with no null or empty
                // branch.
                strXML.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");

                strXML.AppendLine("<PulverizerStatusID>" + item.PulverizerStatusID.ToString() + "</PulverizerStatusID>");

                // Dates use a 12-hour clock with an AM/PM marker and invariant culture; for
                // example, 14:05:09 becomes "02:05:09 PM". A missing date still writes an empty
                // element.
                if (item.PrepFinishedDate.HasValue)
                    strXML.AppendLine("<PrepFinishedDate>" + item.PrepFinishedDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</PrepFinishedDate>");
                else
                    strXML.AppendLine("<PrepFinishedDate></PrepFinishedDate>");

                // Text values pass through Global.ReplaceSepciaCharacterXML before they are
                // embedded. Null or empty values produce an empty element, so the element is
                // written in both branches.
                if (!string.IsNullOrEmpty(item.PrepFinishedBy))
                    strXML.AppendLine("<PrepFinishedBy>" + Global.ReplaceSepciaCharacterXML(item.PrepFinishedBy) + "</PrepFinishedBy>");
                else
                    strXML.AppendLine("<PrepFinishedBy></PrepFinishedBy>");

                if (!string.IsNullOrEmpty(item.SetupBy))
                    strXML.AppendLine("<SetupBy>" + Global.ReplaceSepciaCharacterXML(item.SetupBy) + "</SetupBy>");
                else
                    strXML.AppendLine("<SetupBy></SetupBy>");

                if (item.SetupOn.HasValue)
                    strXML.AppendLine("<SetupOn>" + item.SetupOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</SetupOn>");
                else
                    strXML.AppendLine("<SetupOn></SetupOn>");


                if (!string.IsNullOrEmpty(item.PreppedBy))
                    strXML.AppendLine("<PreppedBy>" + Global.ReplaceSepciaCharacterXML(item.PreppedBy) + "</PreppedBy>");
                else
                    strXML.AppendLine("<PreppedBy></PreppedBy>");


                if (item.PreppedOn.HasValue)
                    strXML.AppendLine("<PreppedOn>" + item.PreppedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</PreppedOn>");
                else
                    strXML.AppendLine("<PreppedOn></PreppedOn>");

                if (!string.IsNullOrEmpty(item.CheckedBy))
                    strXML.AppendLine("<CheckedBy>" + Global.ReplaceSepciaCharacterXML(item.CheckedBy) + "</CheckedBy>");
                else
                    strXML.AppendLine("<CheckedBy></CheckedBy>");

                if (item.CheckedOn.HasValue)
                    strXML.AppendLine("<CheckedOn>" + item.CheckedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CheckedOn>");
                else
                    strXML.AppendLine("<CheckedOn></CheckedOn>");

                if (item.LastUpdatedOn.HasValue)
                    strXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                else
                    strXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");

                strXML.AppendLine("<PrepFinishedBy></PrepFinishedBy>");
                if (!string.IsNullOrEmpty(item.LastUpdatedBy))
                    strXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                else
                    strXML.AppendLine("<LastUpdatedBy></LastUpdatedBy>");

                strXML.AppendLine("</JobSamplePreparationJob>");
            }
            // The root is closed only after every item has been appended, so the document is sent
            // as a whole.
            strXML.AppendLine("</JobSamplePreparationPrepChecks>");


            // The whole batch reaches the repository as one string in one call.
            repository.UpdateManyJobSamplePreparationPrepChecksXML(strXML.ToString());
        }

        #endregion
    }
}
