/*
 * Serves JobFood records through one JobFoodRepository that all instances share and that the
 * static constructor creates. Reads, inserts, updates and deletes go to the repository one item at
 * a time, and deletes are keyed by JobID. ProcessManyJobFoodXML works differently: it builds one
 * XML document from a whole list and hands it to the repository in a single call. Search reads
 * fixed positions of a WCFSearchParameter into named filters, pairs several of them with operator
 * strings through SearchHelper.StringOp, and passes them all to GetJobFoodSearch.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobFoodDataController : IDALDataBigIntController<JobFood>
    {
        /// <summary>
        /// Static and assigned only in the static constructor, so every controller instance talks
        /// to the same repository object.
        /// </summary>
        private static JobFoodRepository repository;

        static JobFoodDataController()
        {
            // Runs once, before the type is first used. If the repository constructor throws here,
            // the type initializer fails and every later use of the controller throws
            // TypeInitializationException.
            repository = new JobFoodRepository("Oblavan");
        }

        /// <summary>
        /// The argument is treated as a JobID, the same key that DeleteOne and DeleteMany remove
        /// by.
        /// </summary>
        public JobFood GetOne(long iD)
        {
            return repository.GetJobFoodByJobID(iD);
        }

        /// <summary>
        /// Does one repository lookup per ID in list order, so the result has the input's length
        /// and order, duplicates included. A null list throws, and an empty list returns an empty
        /// list.
        /// </summary>
        [Obsolete]
        public List<JobFood> GetMany(List<long> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for JobFood.GetMany.");
            List<JobFood> tmp = new List<JobFood>();
            foreach (long id in iD)
            {
                tmp.Add(repository.GetJobFoodByJobID(id));
            }

            return tmp;
        }

        public List<JobFood> GetMany(string iDs)
        {
            List<JobFood> data = new List<JobFood>();
            // Null or empty input returns an empty list without calling the repository. Any other
            // string goes to the repository unchanged.
            if (string.IsNullOrEmpty(iDs))
                return data;

            return repository.GetManyJobFoodByJobIDs(iDs);
        }

        public List<JobFood> GetAll()
        {
            return repository.GetAllFromJobFood();
        }

        /// <summary>
        /// Returns the same reference it was given, so any values that Add sets on the object are
        /// visible to the caller.
        /// </summary>
        public JobFood InsertOne(JobFood domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Items go to Add one at a time in list order, with no shared transaction. If Add throws
        /// partway, the earlier items have already been passed to the repository and no list is
        /// returned.
        /// </summary>
        public List<JobFood> InsertMany(List<JobFood> domainObject)
        {
            List<JobFood> data = new List<JobFood>();
            foreach (JobFood item in domainObject)
            {
                repository.Add(item);
                data.Add(item);
            }

            return data;
        }

        public void UpdateOne(JobFood domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves in list order with one repository call per item. A null list throws on the
        /// foreach.
        /// </summary>
        public void UpdateMany(List<JobFood> domainObject)
        {
            foreach (JobFood item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only JobID is used; the other fields of the passed object play no part in the delete.
        /// </summary>
        public void DeleteOne(JobFood domainObject)
        {
            repository.Remove(domainObject.JobID);
        }

        public void DeleteMany(List<JobFood> domainObject)
        {
            foreach (JobFood item in domainObject)
            {
                repository.Remove(item.JobID);
            }
        }

        /// <summary>
        /// Each item becomes a JobFood element with one child per field, in a fixed order. String
        /// fields pass through ReplaceSepciaCharacterXML, and an unset nullable number or date
        /// becomes an empty element. An empty list yields a JobFoods root with no children, which
        /// is still sent to the repository.
        /// </summary>
        public List<JobFood> ProcessManyJobFoodXML(List<JobFood> items)
        {
            // The root's opening tag is set through the constructor rather than AppendLine, so the
            // first JobFood tag follows it on the same line.
            StringBuilder sbJobFoodXML = new StringBuilder(@"<JobFoods>");
            foreach (JobFood item in items)
            {
                sbJobFoodXML.AppendLine(@"<JobFood>");
                sbJobFoodXML.AppendLine(@"<JobID>" + item.JobID.ToString() + "</JobID>");
                sbJobFoodXML.AppendLine(@"<Processor>" + item.Processor.ReplaceSepciaCharacterXML() + "</Processor>");
                sbJobFoodXML.AppendLine(@"<ProcessorDetail>" + item.ProcessorDetail.ReplaceSepciaCharacterXML() + "</ProcessorDetail>");
                // A missing TotalContainer is written as an empty element rather than left out, so
                // every JobFood carries the same set of children.
                if (!item.TotalContainer.HasValue)
                    sbJobFoodXML.AppendLine(@"<TotalContainer></TotalContainer>");
                else
                    sbJobFoodXML.AppendLine(@"<TotalContainer>" + item.TotalContainer.Value.ToString() + "</TotalContainer>");
                sbJobFoodXML.AppendLine(@"<PackageDetail>" + item.PackageDetail.ReplaceSepciaCharacterXML() + "</PackageDetail>");
                sbJobFoodXML.AppendLine(@"<SerialNo>" + item.SerialNo.ReplaceSepciaCharacterXML() + "</SerialNo>");
                sbJobFoodXML.AppendLine(@"<ConsignmentGrade>" + item.ConsignmentGrade.ReplaceSepciaCharacterXML() + "</ConsignmentGrade>");
                sbJobFoodXML.AppendLine(@"<ConsignmentCode>" + item.ConsignmentCode.ReplaceSepciaCharacterXML() + "</ConsignmentCode>");
                sbJobFoodXML.AppendLine(@"<RegistrationNo>" + item.RegistrationNo.ReplaceSepciaCharacterXML() + "</RegistrationNo>");
                if (!item.TotalCases.HasValue)
                    sbJobFoodXML.AppendLine(@"<TotalCases></TotalCases>");
                else
                    sbJobFoodXML.AppendLine(@"<TotalCases>" + item.TotalCases.Value.ToString() + "</TotalCases>");
                sbJobFoodXML.AppendLine(@"<SealNo>" + item.SealNo.ReplaceSepciaCharacterXML() + "</SealNo>");
                sbJobFoodXML.AppendLine(@"<Brand>" + item.Brand.ReplaceSepciaCharacterXML() + "</Brand>");

                sbJobFoodXML.AppendLine(@"<DestinationCountry>" + item.DestinationCountry.ReplaceSepciaCharacterXML() + "</DestinationCountry>");
                if (!item.Flags.HasValue)
                    sbJobFoodXML.AppendLine(@"<Flags></Flags>");
                else
                    sbJobFoodXML.AppendLine(@"<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                // "hh" with "tt" gives 12-hour time, e.g. 14:05:09 becomes "02:05:09 PM". The AM/PM
                // text follows the invariant culture.
                if (!item.CreatedOn.HasValue)
                    sbJobFoodXML.AppendLine(@"<CreatedOn></CreatedOn>");
                else
                    sbJobFoodXML.AppendLine(@"<CreatedOn>" + item.CreatedOn.Value.ToString(@"yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                sbJobFoodXML.AppendLine(@"<CreatedBy>" + item.CreatedBy.ReplaceSepciaCharacterXML() + "</CreatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                    sbJobFoodXML.AppendLine(@"<LastUpdatedOn></LastUpdatedOn>");
                else
                    sbJobFoodXML.AppendLine(@"<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString(@"yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                sbJobFoodXML.AppendLine(@"<LastUpdatedBy>" + item.LastUpdatedBy.ReplaceSepciaCharacterXML() + "</LastUpdatedBy>");
                // ActionRequired is handled differently from the other strings: a null or empty
                // value is written as an empty element before ReplaceSepciaCharacterXML is
                // reached.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    sbJobFoodXML.AppendLine(@"<ActionRequired></ActionRequired>");
                else
                    sbJobFoodXML.AppendLine(@"<ActionRequired>" + item.ActionRequired.ReplaceSepciaCharacterXML() + "</ActionRequired>");

                sbJobFoodXML.AppendLine(@"</JobFood>");
            }
            sbJobFoodXML.AppendLine(@"</JobFoods>");

            // The repository receives the whole batch as one string and builds the returned list
            // itself.
            return repository.ProcessManyJobFoodXML(sbJobFoodXML.ToString());
        }

        /// <summary>
        /// Reads filters by fixed position. SearchInts must reach index 24, SearchStrings index 14,
        /// SearchBigInts index 0 and SearchDates index 2, or indexing throws
        /// IndexOutOfRangeException. Null elements are allowed because every target is nullable.
        /// </summary>
        public List<JobFood> Search(WCFSearchParameter domainObject)
        {
            int? jobType = domainObject.SearchInts[0];
            int? workflowID = domainObject.SearchInts[1];
            int? workflowStep = domainObject.SearchInts[2];
            int? workflowStatus = domainObject.SearchInts[3];
            int? jobStatus = domainObject.SearchInts[4];
            int? jobPriority = domainObject.SearchInts[5];
            int? tRFStatus = domainObject.SearchInts[6];
            int? department = domainObject.SearchInts[7];
            int? assignedTo = domainObject.SearchInts[8];
            int? labID = domainObject.SearchInts[9];
            int? laboratory = domainObject.SearchInts[10];
            int? labArea = domainObject.SearchInts[11];
            int? contactID = domainObject.SearchInts[12];
            int? userType = domainObject.SearchInts[14];
            int? finAction = domainObject.SearchInts[15];
            int? invoiceToID = domainObject.SearchInts[16];
            int? deliveryPoint = domainObject.SearchInts[17];
            int? recSampleLocation = domainObject.SearchInts[18];
            int? deliveryPerson = domainObject.SearchInts[19];
            int? flags = domainObject.SearchInts[20];
            int? totalTATTime = domainObject.SearchInts[21];
            int? createdBy = domainObject.SearchInts[22];
            int? searchInt23 = domainObject.SearchInts[23];
            int? searchInt24 = domainObject.SearchInts[24];
            int? chargeableMonitor = null;

            // Slot 25 is optional. With 25 or fewer ints, chargeableMonitor stays null.
            if (domainObject.SearchInts.Length > 25)
                chargeableMonitor = domainObject.SearchInts[25];

            string op1 = domainObject.SearchStrings[0];
            string op2 = domainObject.SearchStrings[1];
            string op3 = domainObject.SearchStrings[2];
            string op4 = domainObject.SearchStrings[3];
            string op5 = domainObject.SearchStrings[4];
            string op6 = domainObject.SearchStrings[5];
            string op7 = domainObject.SearchStrings[6];
            string op8 = domainObject.SearchStrings[7];
            string op9 = domainObject.SearchStrings[8];
            string op10 = domainObject.SearchStrings[9];
            string op12 = domainObject.SearchStrings[11];
            string op13 = domainObject.SearchStrings[12];
            string op14 = domainObject.SearchStrings[13];
            string op15 = domainObject.SearchStrings[14];
            // The trailing string slots are optional and have different defaults. For example,
            // with Length 16, appendToJobID comes from slot 15, op17 is the empty string and
            // appendToJobIDOp is null.
            string appendToJobID = domainObject.SearchStrings.Length > 15 ? domainObject.SearchStrings[15] : string.Empty;
            string op17 = domainObject.SearchStrings.Length > 16 ? domainObject.SearchStrings[16] : string.Empty;
            string appendToJobIDOp = null;
            if (domainObject.SearchStrings.Length > 17)
                appendToJobIDOp = domainObject.SearchStrings[17];
            long? jobID = domainObject.SearchBigInts[0];
            // The report date range comes from slots 1 and 2.
            DateTime? rptDateFrom = domainObject.SearchDates[1];
            DateTime? rptDateTo = domainObject.SearchDates[2];
            DateTime? deliveryDateFrom = null;
            DateTime? deliveryDateTo = null;

            // Delivery dates are read only when slot 4 exists (Length at least 5). With Length 4,
            // both delivery dates stay null even though slot 3 is present.
            if (domainObject.SearchDates.Length > 4)
            {
                deliveryDateFrom = domainObject.SearchDates[3];
                deliveryDateTo = domainObject.SearchDates[4];
            }

            // Arguments are matched by position, so their order must follow GetJobFoodSearch's
            // parameter list. Many neighbouring arguments share a type, so a swap would still
            // compile. jobType and workflowID are narrowed to short?, and unless overflow checking
            // is enabled a value out of range wraps; for example, 40000 becomes -25536.
            return repository.GetJobFoodSearch(jobID
                                   , SearchHelper.StringOp(workflowStatus, op1)
                                   , SearchHelper.StringOp(jobStatus, op2)
                                   , jobType == null ? null : (short?)jobType
                                   , SearchHelper.StringOp(jobPriority, op3)
                                   , SearchHelper.StringOp(tRFStatus, op4)
                                   , SearchHelper.StringOp(department, op5)
                                   , SearchHelper.StringOp(assignedTo, op6)
                                   , SearchHelper.StringOp(labID, op7)
                                   , workflowID == null ? null : (short?)workflowID
                                   , SearchHelper.StringOp(laboratory, op8)
                                   , SearchHelper.StringOp(labArea, op9)
                                   , SearchHelper.StringOp(contactID, op10)
                                   , workflowStep
                                   , userType
                                   , finAction
                                   , op12
                                   , invoiceToID
                                   , SearchHelper.StringOp(createdBy, op13)
                                   , deliveryPoint
                                   , recSampleLocation
                                   , deliveryPerson
                                   , flags
                                   , totalTATTime
                                   , rptDateFrom
                                   , rptDateTo
                                   , SearchHelper.StringOp(searchInt23, op14)
                                   , op15
                                   , searchInt24
                                   , chargeableMonitor
                                   , appendToJobID
                                   , op17
                                   , deliveryDateFrom
                                   , deliveryDateTo
                                   , appendToJobIDOp
            );
        }
    }
}
