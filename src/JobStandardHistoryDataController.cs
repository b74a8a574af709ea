/*
 * Provides the data-controller operations for job standard history over one static repository,
 * plus a paged lookup by standard CRM ids and a bulk insert. The standard insert methods call the
 * repository once per record. InsertManyXML instead serialises the whole list into one XML string
 * and passes it to the repository in a single call. Search reads positional slots of a
 * WCFSearchParameter, allows a shorter int array for the last two int filters, and forwards
 * sixteen arguments to the repository search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobStandardHistoryDataController : IDALDataController<JobStandardHistory>  
    {
        static JobStandardHistoryRepository repository;

        static JobStandardHistoryDataController()
        {
            repository = new JobStandardHistoryRepository("Oblavan");
        }
        /// <summary>
        /// Passes the id string, page number, page size and sort key straight to the repository.
        /// This controller does no parsing or checking of them.
        /// </summary>
        public List<JobStandardHistory> GetJobStandardHistoryByStandardCRMIDs(String standardCRMIds, int? currentPage, int? pageSize, String SortBy)
        {
            return repository.GetJobStandardHistoryByStandardCRMIDs(standardCRMIds, currentPage, pageSize, SortBy);
        }

        public JobStandardHistory GetOne(int iD)
        {
            return repository.GetJobStandardHistoryByJobStandardHistoryID(iD);
        }

        /// <summary>
        /// Each id costs one repository call, and results keep the input order. A null list throws,
        /// and an empty list returns an empty list.
        /// </summary>
        public List<JobStandardHistory> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobStandardHistory.GetMany.");
            }

            List<JobStandardHistory> result = new List<JobStandardHistory>();
            foreach (int id in iD)
            {

                result.Add(repository.GetJobStandardHistoryByJobStandardHistoryID(id));
            }
            return result;
        }
        public List<JobStandardHistory> GetAll()
        {
            return repository.GetAllFromJobStandardHistory();
        }

        public JobStandardHistory InsertOne(JobStandardHistory domainObject)
        {
            repository.Add(domainObject);
            return domainObject;

        }

        /// <summary>
        /// Adds the items in list order and returns a new list holding the same references.
        /// </summary>
        public List<JobStandardHistory> InsertMany(List<JobStandardHistory> domainObject)
        {
            List<JobStandardHistory> result = new List<JobStandardHistory>();
            foreach (JobStandardHistory jobStandardHistory in domainObject)
            {
                repository.Add(jobStandardHistory);
                result.Add(jobStandardHistory);

            }
            return result;
        }



        public void UpdateOne(JobStandardHistory domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<JobStandardHistory> domainObject)
        {
            foreach (JobStandardHistory jobStandardHistory in domainObject)
                repository.Save(jobStandardHistory);

        }
        /// <summary>
        /// Removal is keyed only on JobStandardHistoryID.
        /// </summary>
        public void DeleteOne(JobStandardHistory domainObject)
        {
            repository.Remove(domainObject.JobStandardHistoryID);
        }
        public void DeleteMany(List<JobStandardHistory> domainObject)
        {
            foreach (JobStandardHistory jobStandardHistory in domainObject)
                repository.Remove(jobStandardHistory.JobStandardHistoryID);
        }

        /// <summary>
        /// Search job standard history
        /// </summary>
        /// <param name="domainObject"> WCFSearchParameter </param>
        /// <returns> List of JobStandardHistory</returns>
        public List<JobStandardHistory> Search(WCFSearchParameter domainObject)
        {
            // SearchInts[0] to [4], SearchStrings[0] to [8] and SearchDates[0] and [1] are read by
            // index and must exist. Only SearchInts[5] and [6] may be absent.
            Int32? ClientIDSearchOp = domainObject.SearchInts[0];
            Int32? SampleNameSearchOp = domainObject.SearchInts[1];
            Int32? ResultNameSearchOp = domainObject.SearchInts[2];
            Int32? JobNumberSearchOp = domainObject.SearchInts[3];
            Int32? JobNumberSearch = domainObject.SearchInts[4];
            Int32? JobYearSearch;
            // Count() makes the job year optional. With exactly five ints it is null, and with six
            // or more it is read from index 5.
            if (domainObject.SearchInts.Count() > 5)
            {
                JobYearSearch = domainObject.SearchInts[5]; //JobYear search is blank sometimes
            }
            else
                JobYearSearch = null;
            // ElementAtOrDefault yields null for a nullable int when index 6 is past the end. So
            // an array of six ints gives a null result id instead of throwing.
            Int32? ResultID = domainObject.SearchInts.ElementAtOrDefault(6);

            String ClientName = domainObject.SearchStrings[0];
            String SampleName = domainObject.SearchStrings[1];
            String ResultName = domainObject.SearchStrings[2];
            String JobName1 = domainObject.SearchStrings[3];
            String JobName2 = domainObject.SearchStrings[4];
            String JobName3 = domainObject.SearchStrings[5];
            String CreatedByNameQuery = domainObject.SearchStrings[6];
            String AutomaticTrafficLightResultQuery = domainObject.SearchStrings[7];
            String StandardCRMID = domainObject.SearchStrings[8];

            DateTime? StartDate = domainObject.SearchDates[0];
            DateTime? EndDate = domainObject.SearchDates[1];
            
            // SearchInts[1] is combined with SearchStrings[0], and SearchInts[2] with
            // SearchStrings[1], through SearchHelper.StringOp. SearchStrings[2] goes in on its own
            // as the sixth argument.
            return repository.GetJobStandardHistorySearch(ClientIDSearchOp, SearchHelper.StringOp(SampleNameSearchOp, ClientName), SearchHelper.StringOp(ResultNameSearchOp, SampleName), JobNumberSearchOp, JobNumberSearch, ResultName, JobName1, JobName2, JobName3, StartDate, EndDate, CreatedByNameQuery, AutomaticTrafficLightResultQuery, JobYearSearch, ResultID, StandardCRMID);
        }

        /// <summary>
        /// Builds one JSH document with a Record element per item and sends it in a single
        /// repository call. An empty list still sends a document that has no records.
        /// </summary>
        public void InsertManyXML(List<JobStandardHistory> JSHObjects)
        {
            // The opening tag goes into the constructor with no newline, so the first Record tag
            // follows it on the same line.
            StringBuilder XMLString = new StringBuilder("<JSH>");
            foreach (JobStandardHistory jshObject in JSHObjects)
            {
                XMLString.AppendLine("<Record>");
                // Nullable numbers are written through GetValueOrDefault. A missing StandardCRMID,
                // ReportedResultUnitID or ResultID therefore becomes 0 rather than an empty
                // element.
                XMLString.AppendLine("<StandardCRMID>" + jshObject.StandardCRMID.GetValueOrDefault().ToString() + "</StandardCRMID>");
                // Text fields pass through Global.ReplaceSepciaCharacterXML before they are placed
                // between tags. Numeric and date fields are appended as formatted.
                XMLString.AppendLine("<JobName>" + Global.ReplaceSepciaCharacterXML(jshObject.JobName) + "</JobName>");
                XMLString.AppendLine("<SampleName>" + Global.ReplaceSepciaCharacterXML(jshObject.SampleName) + "</SampleName>");
                // A null ReportedResultEntry is written as 0, and the number uses the invariant
                // culture.
                XMLString.AppendLine("<ReportedResultEntry>" + jshObject.ReportedResultEntry.GetValueOrDefault().ToString(CultureInfo.InvariantCulture) + "</ReportedResultEntry>");
                XMLString.AppendLine("<ReportedResultUnitId>" + jshObject.ReportedResultUnitID.GetValueOrDefault().ToString() + "</ReportedResultUnitId>");
                XMLString.AppendLine("<ReportedFormattedEntry>" + Global.ReplaceSepciaCharacterXML(jshObject.ReportedFormattedEntry) + "</ReportedFormattedEntry>");
                // The number is formatted with the invariant culture, so 1.5 is always written as
                // "1.5" whatever the machine's decimal separator.
                XMLString.AppendLine("<ConvertedResultValue>" + Convert.ToString(jshObject.ConvertedResultValue, CultureInfo.InvariantCulture) + "</ConvertedResultValue>");
                // The month name comes from the invariant culture; for example 5 March 2021 becomes
                // "05-Mar-2021" whatever the current culture. A null date becomes "01-Jan-0001".
                XMLString.AppendLine("<CreatedOn>" + jshObject.CreatedOn.GetValueOrDefault().ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) + "</CreatedOn>");
                XMLString.AppendLine("<ResultID>" + jshObject.ResultID.GetValueOrDefault().ToString() + "</ResultID>");

                XMLString.AppendLine("</Record>");
            }
            XMLString.AppendLine("</JSH>");

            // The whole document reaches the repository as one string, so the records are handed
            // over together rather than one Add per item.
            repository.InsertJobStandardHistoryXML(XMLString.ToString());
        }
    }
}
