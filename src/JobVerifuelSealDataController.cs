/*
 * Forwards create, read, update, delete and search requests for JobVerifuelSeal records to one
 * JobVerifuelSealRepository that every instance of the controller shares. Single-record methods
 * call the repository once. List methods loop and call it once per element, in list order. The
 * insert and update overloads that take a DbTransaction pass it to every call, and the others pass
 * null. ProcessManyJobVerifuelSealXML serialises a whole list into one XML string for a single
 * repository call, and Search unpacks positional values from a WCFSearchParameter into repository
 * search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Collections.Generic;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobVerifuelSealDataController : IDALDataBigIntController<JobVerifuelSeal>
    {
        /// <summary>
        /// Static, so one repository object serves every instance of this controller, and the
        /// controller keeps no other state.
        /// </summary>
        private static JobVerifuelSealRepository repository;

        /// <summary>
        /// Runs once before the class is first used and builds the repository from the fixed name
        /// "Oblavan"; if it throws, the runtime reports a TypeInitializationException on every
        /// later use of the class.
        /// </summary>
        static JobVerifuelSealDataController()
        {
            repository = new JobVerifuelSealRepository("Oblavan");
        }

        public JobVerifuelSeal GetOne(long iD)
        {
            return repository.GetJobVerifuelSealByJobVerifuelSealID(iD);
        }

        /// <summary>
        /// Makes one repository call per id and adds each result in input order, so [5, 5] makes
        /// two calls and yields two entries. An empty list returns an empty list with no calls, and
        /// a null list is rejected with a plain System.Exception.
        /// </summary>
        public List<JobVerifuelSeal> GetMany(List<long> iD)
        {
            if (iD == null) { throw new System.Exception("You must supply an id for JobVerifuelSeal.GetMany."); }

            var retList = new List<JobVerifuelSeal>();
            foreach (var ID in iD)
            {
                retList.Add(repository.GetJobVerifuelSealByJobVerifuelSealID(ID));
            }

            return retList;
        }

        public List<JobVerifuelSeal> GetAll()
        {
            return repository.GetAllFromJobVerifuelSeal();
        }

        /// <summary>
        /// Returns the same object it handed to Add, not a copy read back from the store.
        /// </summary>
        public JobVerifuelSeal InsertOne(JobVerifuelSeal domainObject)
        {
            repository.Add(domainObject, null);
            return domainObject;
        }

        public List<JobVerifuelSeal> InsertMany(List<JobVerifuelSeal> domainObject)
        {
            var retlist = new List<JobVerifuelSeal>();
            foreach (var jobVerifuelSeal in domainObject)
            {
                repository.Add(jobVerifuelSeal, null);
                retlist.Add(jobVerifuelSeal);
            }
            return retlist;
        }

        /// <summary>
        /// Each Add joins dbTransaction, and this method neither commits nor rolls back, which
        /// leaves that to the code that owns the transaction.
        /// </summary>
        public List<JobVerifuelSeal> InsertMany(List<JobVerifuelSeal> domainObject, System.Data.Common.DbTransaction dbTransaction)
        {
            var retlist = new List<JobVerifuelSeal>();
            foreach (var jobVerifuelSeal in domainObject)
            {
                repository.Add(jobVerifuelSeal, dbTransaction);
                retlist.Add(jobVerifuelSeal);
            }
            return retlist;
        }

        public void UpdateOne(JobVerifuelSeal domainObject)
        {
            repository.Save(domainObject, null);
        }

        public void UpdateMany(List<JobVerifuelSeal> domainObject)
        {
            foreach (var jobVerifuelSeal in domainObject)
            {
                repository.Save(jobVerifuelSeal, null);
            }
        }

        public void UpdateMany(List<JobVerifuelSeal> domainObject, System.Data.Common.DbTransaction dbTransaction)
        {
            foreach (var jobVerifuelSeal in domainObject)
            {
                repository.Save(jobVerifuelSeal, dbTransaction);
            }
        }

        /// <summary>
        /// Only JobVerifuelSealID is read from the object, so its other fields play no part in the
        /// delete; a null object throws before the repository is reached.
        /// </summary>
        public void DeleteOne(JobVerifuelSeal domainObject)
        {
            repository.Remove(domainObject.JobVerifuelSealID);
        }

        public void DeleteMany(List<JobVerifuelSeal> domainObject)
        {
            foreach (var jobVerifuelSeal in domainObject)
            {
                repository.Remove(jobVerifuelSeal.JobVerifuelSealID);
            }
        }

        /// <summary>
        /// Builds one XML document with a JobVerifuelSeal element per item and sends it in a single
        /// repository call, so the repository decides how the rows are written and which list comes
        /// back rather than this item order.
        /// </summary>
        public List<JobVerifuelSeal> ProcessManyJobVerifuelSealXML(List<JobVerifuelSeal> items)
        {
            var XMLString = new System.Text.StringBuilder("<JobVerifuelSeals>");

            foreach (var item in items)
            {
                XMLString.AppendLine("<JobVerifuelSeal>");
                XMLString.AppendLine("<JobVerifuelSealID>" + item.JobVerifuelSealID.ToString() + "</JobVerifuelSealID>");
                XMLString.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");
                XMLString.AppendLine("<SealNumber>" + Global.ReplaceSepciaCharacterXML(item.SealNumber) + "</SealNumber>");
                XMLString.AppendLine("<CounterSealNumber>" + Global.ReplaceSepciaCharacterXML(item.CounterSealNumber) + "</CounterSealNumber>");
                XMLString.AppendLine("<SampleDescription>" + Global.ReplaceSepciaCharacterXML(item.SampleDescription) + "</SampleDescription>");
                XMLString.AppendLine("<WitnessedBy>" + Global.ReplaceSepciaCharacterXML(item.WitnessedBy) + "</WitnessedBy>");

                // A null Flags becomes an empty element instead of being left out, which keeps the
                // same child elements in every item.
                if (!item.Flags.HasValue)
                {
                    XMLString.AppendLine("<Flags></Flags>");
                }
                else
                {
                    XMLString.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }

                if (!item.CreatedOn.HasValue)
                {
                    XMLString.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Uses the invariant culture with a 12-hour clock and an AM/PM marker, so a
                    // time of 14:05:09 is written as 02:05:09 PM whatever the server's culture.
                    XMLString.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                XMLString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (!item.LastUpdatedOn.HasValue)
                {
                    XMLString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    XMLString.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                XMLString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                XMLString.AppendLine("<SealInfo>" + Global.ReplaceSepciaCharacterXML(item.SealInfo) + "</SealInfo>");
                XMLString.AppendLine("<CounterSealInfo>" + Global.ReplaceSepciaCharacterXML(item.CounterSealInfo) + "</CounterSealInfo>");

                // Unlike the other text fields, ActionRequired is first checked for null or empty,
                // and in that case an empty element is written without calling the helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    XMLString.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    XMLString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                XMLString.AppendLine("</JobVerifuelSeal>");
            }

            XMLString.AppendLine("</JobVerifuelSeals>");

            return repository.ProcessManyJobVerifuelSealXML(XMLString.ToString());
        }

        public List<JobVerifuelSeal> SearchByJobID(long JobID)
        {
            return repository.GetJobVerifuelSealSearch(null, JobID, null, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// Reads fixed positions, so the caller must supply at least two SearchBigInts, seven
        /// SearchInts and five SearchStrings; otherwise indexing fails with an out-of-range
        /// exception before the repository is called.
        /// </summary>
        public List<JobVerifuelSeal> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            var JobVerifuelSealID = domainObject.SearchBigInts[0];
            var JobID = domainObject.SearchBigInts[1];
            var Flags = domainObject.SearchInts[0];
            var SealNumber = domainObject.SearchStrings[0];
            // Each text filter's operator sits one slot further along in SearchInts: SearchInts[1]
            // pairs with SearchStrings[0], and so on up to SearchInts[4] with SearchStrings[3].
            // SearchInts[0] holds Flags.
            var SealNumberOp = domainObject.SearchInts[1];
            var CounterSealNumber = domainObject.SearchStrings[1];
            var CounterSealNumberOp = domainObject.SearchInts[2];
            var SampleDescription = domainObject.SearchStrings[2];
            var SampleDescriptionOp = domainObject.SearchInts[3];
            var WitnessedBy = domainObject.SearchStrings[3];
            var WitnessedByOp = domainObject.SearchInts[4];
            var CreatedOn = domainObject.SearchInts[5];
            var LastUpdatedOn = domainObject.SearchInts[6];
            var ActionRequired = domainObject.SearchStrings[4];

            // Only the four operator/text pairs go through SearchHelper.StringOp. ActionRequired,
            // the ids, Flags and the two values from SearchInts[5] and [6] are passed on
            // unchanged, with Flags placed after the text filters.
            return repository.GetJobVerifuelSealSearch(JobVerifuelSealID, JobID, SearchHelper.StringOp(SealNumberOp, SealNumber), SearchHelper.StringOp(CounterSealNumberOp, CounterSealNumber), SearchHelper.StringOp(SampleDescriptionOp, SampleDescription), SearchHelper.StringOp(WitnessedByOp, WitnessedBy), Flags, CreatedOn, LastUpdatedOn, ActionRequired);
        }
    }
}
