/*
 * Serves Job records through one JobMineralsRepository that all instances share and that the
 * static constructor creates. Deletes, inserts and updates go to the repository item by item.
 * GetMany instead packs every ID into one bracketed, comma-separated string for a single query.
 * InsertOne and UpdateOne have overloads that take a DbTransaction and forward it to the
 * repository; the shorter overloads pass null. Search reads fixed positions of a
 * WCFSearchParameter into named filters and passes them to GetJobMineralsSearch.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobMineralsDataController : IDALDataBigIntController<Job>
    {
        /// <summary>
        /// Static and assigned once in the static constructor, so every instance uses the same
        /// repository.
        /// </summary>
        private static JobMineralsRepository repository;

        static JobMineralsDataController()
        {
            repository = new JobMineralsRepository("Oblavan");
        }

        /// <summary>
        /// Removes by JobID, one item at a time in list order. A null list throws on the foreach.
        /// </summary>
        public void DeleteMany(List<Job> domainObject)
        {
            foreach (var item in domainObject)
                repository.Remove(item.JobID);
        }

        public void DeleteOne(Job domainObject)
        {
            repository.Remove(domainObject.JobID);
        }

        public List<Job> GetAll()
        {
            return repository.GetAllFromJob();
        }

        /// <summary>
        /// For example, IDs 5, 12 and 5 become the string "[5,12,5]"; duplicates are kept and
        /// passed through. A null or empty list returns an empty list without calling the
        /// repository.
        /// </summary>
        public List<Job> GetMany(List<long> iD)
        {
            if (iD == null || iD.Count == 0)
                return new List<Job>();

            return repository.GetManyJobByJsonJobIDs("[" + string.Join(",", iD) + "]");
        }

        public Job GetOne(long iD)
        {
            return repository.GetJobMineralsByJobID(iD);
        }

        /// <summary>
        /// Each item goes to Add in order with no transaction. The returned list holds the same
        /// object references as the input.
        /// </summary>
        public List<Job> InsertMany(List<Job> domainObject)
        {
            List<Job> result = new List<Job>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Passes a null transaction, so both InsertOne forms reach repository.Add through the same
        /// overload.
        /// </summary>
        public Job InsertOne(Job domainObject)
        {
            return InsertOne(domainObject, null);
        }

        /// <summary>
        /// The transaction goes straight to Add. This method neither commits nor rolls it back.
        /// </summary>
        public Job InsertOne(Job domainObject, System.Data.Common.DbTransaction dbTransaction)
        {
            repository.Add(domainObject, dbTransaction);

            return domainObject;
        }

        /// <summary>
        /// SearchObjects must reach index 1, SearchBigInts index 1, SearchInts index 45,
        /// SearchStrings index 16 and SearchDates index 5, or indexing throws
        /// IndexOutOfRangeException. Only string slot 17 is optional.
        /// </summary>
        public List<Job> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Each of these casts needs a null or a boxed bool. A null unboxes to a null bool?,
            // and any other type throws InvalidCastException.
            bool? isStaff = (bool?)domainObject.SearchObjects[0];
            bool? isFromMyClient = (bool?)domainObject.SearchObjects[1]; 
            long? jobID = domainObject.SearchBigInts[0];
            long? createdBy = domainObject.SearchBigInts[1];
            int? jobType = domainObject.SearchInts[0];
            int? workflowID = domainObject.SearchInts[1]; 
            int? jobPriority = domainObject.SearchInts[2];
            int? tRFStatus = domainObject.SearchInts[3];
            int? assignedTo = domainObject.SearchInts[4];
            int? salesperson = domainObject.SearchInts[5];
            int? finAction = domainObject.SearchInts[6];
            int? labID = domainObject.SearchInts[7];
            int? laboratory = domainObject.SearchInts[8];
            int? contactID = domainObject.SearchInts[9];
            int? deliveryPoint = domainObject.SearchInts[10];
            int? procFacility = domainObject.SearchInts[11];
            int? printTemplateID = domainObject.SearchInts[12];
            int? searchInt13 = domainObject.SearchInts[13];
            int? jobStatus = domainObject.SearchInts[14];
            int? workflowStatus = domainObject.SearchInts[15];
            int? recSampleLocation = domainObject.SearchInts[16];
            int? deliveryPerson = domainObject.SearchInts[17];
            int? invoiceToID = domainObject.SearchInts[18];
            int? sampleQty = domainObject.SearchInts[19];
            int? flags = domainObject.SearchInts[20];
            int? totalTATTime = domainObject.SearchInts[21];
            int? totalSamplePrepTime = domainObject.SearchInts[22];
            int? totalTestingTime = domainObject.SearchInts[23];
            int? totalOverdueTime = domainObject.SearchInts[24];
            int? chargeableMonitor = domainObject.SearchInts[25];
            int? searchInt26 = domainObject.SearchInts[26];
            int? searchInt27 = domainObject.SearchInts[27];
            int? searchInt28 = domainObject.SearchInts[28];
            int? searchInt29 = domainObject.SearchInts[29];
            int? searchInt30 = domainObject.SearchInts[30];
            int? searchInt31 = domainObject.SearchInts[31];
            int? searchInt32 = domainObject.SearchInts[32];
            int? searchInt33 = domainObject.SearchInts[33];
            int? searchInt34 = domainObject.SearchInts[34];
            int? searchInt35 = domainObject.SearchInts[35];
            int? searchInt36 = domainObject.SearchInts[36];
            int? searchInt37 = domainObject.SearchInts[37];
            int? searchInt38 = domainObject.SearchInts[38];
            int? searchInt39 = domainObject.SearchInts[39];
            int? searchInt40 = domainObject.SearchInts[40];
            int? searchInt41 = domainObject.SearchInts[41];
            int? searchInt42 = domainObject.SearchInts[42];
            int? searchInt43 = domainObject.SearchInts[43];
            int? searchInt44 = domainObject.SearchInts[44];
            string op1 = domainObject.SearchStrings[0], 
                   op2 = domainObject.SearchStrings[1], 
                   op3 = domainObject.SearchStrings[2],
                   op4 = domainObject.SearchStrings[3], 
                   op5 = domainObject.SearchStrings[4], 
                   op6 = domainObject.SearchStrings[5], 
                   op7 = domainObject.SearchStrings[6],
                   op8 = domainObject.SearchStrings[7], 
                   op9 = domainObject.SearchStrings[8], 
                   op10 = domainObject.SearchStrings[9],
                   op11 = domainObject.SearchStrings[10], 
                   op12 = domainObject.SearchStrings[11], 
                   op13 = domainObject.SearchStrings[12],
                   op14 = domainObject.SearchStrings[13], 
                   op15 = domainObject.SearchStrings[14], 
                   op16 = domainObject.SearchStrings[15],
                   op17 = domainObject.SearchStrings[16];

            string appendToJobIDOp = string.Empty;
            // With 18 or more strings, slot 17 is used. Otherwise appendToJobIDOp stays the empty
            // string rather than null, unlike the JobFood controller's default for the same
            // filter.
            if (domainObject.SearchStrings.Length >= 18)
                appendToJobIDOp = domainObject.SearchStrings[17];

            DateTime? 
                rptDateFrom = domainObject.SearchDates[0], 
                rptDateTo = domainObject.SearchDates[1],
                deliveryDateFrom = domainObject.SearchDates[2], 
                deliveryDateTo = domainObject.SearchDates[3], 
                rptDateStart = domainObject.SearchDates[4],
                rptDateEnd = domainObject.SearchDates[5];

            // Narrowed from int? to short?, and a null slot stays null. Unless overflow checking
            // is enabled, an out-of-range value wraps; for example, 32768 becomes -32768.
            short? totalMonitor = domainObject.SearchInts[45] == null ? null : (short?)domainObject.SearchInts[45];

            // Int slots 27 to 40 and slot 44 are paired with operator strings through
            // SearchHelper.StringOp, but not in sequence. Slots 27 to 38 take op1 to op12, slot 39
            // takes op14, slot 40 takes op15 and slot 44 takes op17. op13 and op16 are passed as
            // plain strings. Arguments match GetJobMineralsSearch by position only, so the order
            // must follow its parameter list.
            return repository.GetJobMineralsSearch(
                isStaff
                , isFromMyClient
                , jobID
                , createdBy
                , jobType
                , workflowID
                , jobPriority
                , tRFStatus
                , assignedTo
                , salesperson
                , finAction
                , labID
                , laboratory
                , contactID
                , appendToJobIDOp
                , deliveryPoint
                , procFacility
                , printTemplateID
                , searchInt13
                , jobStatus
                , workflowStatus
                , recSampleLocation
                , deliveryPerson
                , invoiceToID
                , sampleQty
                , flags
                , totalTATTime
                , totalSamplePrepTime
                , totalTestingTime
                , totalOverdueTime
                , chargeableMonitor
                , searchInt26
                , SearchHelper.StringOp(searchInt27, op1)
                , SearchHelper.StringOp(searchInt28, op2)
                , SearchHelper.StringOp(searchInt29, op3)
                , SearchHelper.StringOp(searchInt30, op4)
                , SearchHelper.StringOp(searchInt31, op5)
                , SearchHelper.StringOp(searchInt32, op6)
                , SearchHelper.StringOp(searchInt33, op7)
                , SearchHelper.StringOp(searchInt34, op8)
                , SearchHelper.StringOp(searchInt35, op9)
                , SearchHelper.StringOp(searchInt36, op10)
                , SearchHelper.StringOp(searchInt37, op11)
                , SearchHelper.StringOp(searchInt38, op12)
                , SearchHelper.StringOp(searchInt39, op14)
                , rptDateFrom
                , rptDateTo
                , deliveryDateFrom
                , deliveryDateTo
                , rptDateStart
                , rptDateEnd
                , op13
                , SearchHelper.StringOp(searchInt40, op15)
                , op16
                , searchInt41
                , searchInt42
                , searchInt43
                , SearchHelper.StringOp(searchInt44, op17)
                , totalMonitor
            );
        }

        /// <summary>
        /// Saves each item in list order, with no transaction.
        /// </summary>
        public void UpdateMany(List<Job> domainObject)
        {
            foreach (var item in domainObject)
                repository.Save(item);
        }

        /// <summary>
        /// Passes a null transaction to the overload below.
        /// </summary>
        public void UpdateOne(Job domainObject)
        {
            UpdateOne(domainObject, null);
        }

        /// <summary>
        /// The transaction goes straight to Save. This method neither commits nor rolls it back.
        /// </summary>
        public void UpdateOne(Job domainObject, System.Data.Common.DbTransaction dbTransaction)
        {
            repository.Save(domainObject, dbTransaction);
        }
    }
}
