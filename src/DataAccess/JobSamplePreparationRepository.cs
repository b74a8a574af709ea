using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobSamplePreparationRepository : Repository<JobSamplePreparation>
    {
        public JobSamplePreparationRepository(string databaseName) : base(databaseName, "JobSamplePreparationID")
        {
        }

        public List<JobSamplePreparation> GetAllFromJobSamplePreparation()
        {
            return GetAll();
        }

        public List<JobSamplePreparation> GetJobSamplePreparationByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(new { jobID }, dbTransaction);
        }

        public JobSamplePreparation GetJobSamplePreparationByJobSamplePreparationID(int jobSamplePreparationID)
        {
            return GetOne(jobSamplePreparationID);
        }

        public List<JobSamplePreparation> GetManyJobSamplePreparationByIDS(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        private const string AtLocation = "(@locationID IS NULL OR JobID IN (SELECT JobID FROM JobLocation WHERE LocationID = @locationID))";

        /// <summary>
        /// All preparations, or those of the jobs that JobLocation places at the location.
        /// </summary>
        public List<JobSamplePreparation> GetAllFromJobSamplePreparation(int? locationID)
        {
            return Query<JobSamplePreparation>("SELECT * FROM " + Table + " WHERE " + AtLocation, new { locationID });
        }

        /// <summary>
        /// As GetAllFromJobSamplePreparation, for minerals jobs: those held in the Job table.
        /// </summary>
        public List<JobSamplePreparation> GetAllFromJobSamplePreparationMinerals(int? locationID)
        {
            return Query<JobSamplePreparation>("SELECT * FROM " + Table + " WHERE " + AtLocation + " AND JobID IN (SELECT JobID FROM Job)", new { locationID });
        }

        /// <summary>
        /// The preparations not finished yet (no PrepFinishedDate), oldest set up first.
        /// </summary>
        public List<JobSamplePreparation> GetAllFromJobSamplePrepStatus()
        {
            return Query<JobSamplePreparation>("SELECT * FROM " + Table + " WHERE PrepFinishedDate IS NULL ORDER BY SetupOn, JobSamplePreparationID");
        }

        /// <summary>
        /// The preparations of the jobs that JobClient gives the client.
        /// </summary>
        public List<JobSamplePreparation> GetJobSamplePreparationByClientID(int clientID)
        {
            return Query<JobSamplePreparation>("SELECT * FROM " + Table + " WHERE JobID IN (SELECT JobID FROM JobClient WHERE ClientID = @clientID)", new { clientID });
        }

        /// <summary>
        /// The preparations of the jobs of the samples, given as comma-separated sample ids.
        /// </summary>
        public List<JobSamplePreparation> GetJobSamplePreparationByManySampleID(string sampleID)
        {
            var ids = SplitList(sampleID).Select(long.Parse).ToArray();
            return Query<JobSamplePreparation>("SELECT * FROM " + Table + " WHERE JobID IN (SELECT JobID FROM Sample WHERE SampleID IN @ids)", new { ids });
        }

        /// <summary>
        /// The preparations of the jobs at the location (JobLocation), of the client (JobClient)
        /// and holding a sample whose ClientSampleNo is like clientSampleNumber (Sample); each
        /// narrows only when set. jobName and worktypeID name no column of these tables, so they
        /// filter nothing.
        /// </summary>
        public List<JobSamplePreparation> GetJobSamplePreparationByCustomSearchOptions(int? locationID, string jobName, int? clientID, string clientSampleNumber, int? worktypeID)
        {
            return Query<JobSamplePreparation>("SELECT * FROM " + Table + " WHERE " + AtLocation
                + " AND (@clientID IS NULL OR JobID IN (SELECT JobID FROM JobClient WHERE ClientID = @clientID))"
                + " AND (@clientSampleNumber IS NULL OR JobID IN (SELECT JobID FROM Sample WHERE ClientSampleNo LIKE @clientSampleNumber))",
                new { locationID, clientID, clientSampleNumber });
        }

        /// <summary>
        /// Per job element of the document, sets the prep checks it carries on every preparation
        /// of that JobID (an empty element clears the value; where a name stands twice, the first
        /// non-empty text counts). All in one transaction.
        /// </summary>
        public void UpdateManyJobSamplePreparationPrepChecksXML(string xml)
        {
            InTransaction(transaction => ReadFields(xml).Sum(fields =>
            {
                fields.Remove("JobSamplePreparationID");
                return UpdateFields(fields, "JobID", transaction);
            }));
        }
    }
}
