/*
 * Reads and writes job charges through one JobChargeRepository shared by every instance, and can
 * also hand a whole batch to the repository as a single XML string. The get, insert, update and
 * delete methods pass straight through, and the list forms loop once per element in list order.
 * ProcessManyJobChargeXML writes each charge field by field into a fixed element layout. Search
 * unpacks a positional search parameter into the repository's filter arguments.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobChargeDataController : IDALDataController<JobCharge>
    {
        /// <summary>
        /// Static, so it is created once by the static constructor and shared by all controller
        /// instances and threads.
        /// </summary>
        private static JobChargeRepository repository;
        static JobChargeDataController()
        {
            repository = new JobChargeRepository("Oblavan");
        }

        public JobCharge GetOne(int iD)
        {
            return repository.GetJobChargeByJobChargeID(iD);
        }

        /// <summary>
        /// Makes one repository lookup per ID and keeps the results in input order. A null list
        /// throws, and an empty list returns an empty list.
        /// </summary>
        public List<JobCharge> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobCharge.GetMany.");
            }

            List<JobCharge> returnList = new List<JobCharge>();

            foreach (int id in iD)
            {
                returnList.Add(repository.GetJobChargeByJobChargeID(id));
            }

            return returnList;
        }

        public List<JobCharge> GetAll()
        {
            return repository.GetAllFromJobCharge();
        }

        /// <summary>
        /// Returns the instance it was given rather than reading it back.
        /// </summary>
        public JobCharge InsertOne(JobCharge domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<JobCharge> InsertMany(List<JobCharge> domainObject)
        {
            List<JobCharge> returnList = new List<JobCharge>();

            foreach (JobCharge item in domainObject)
            {
                repository.Add(item);
                returnList.Add(item);
            }

            return returnList;
        }

        public void UpdateOne(JobCharge domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<JobCharge> domainObject)
        {
            foreach (JobCharge item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only JobChargeID is used to identify the row to remove.
        /// </summary>
        public void DeleteOne(JobCharge domainObject)
        {
            repository.Remove(domainObject.JobChargeID);
        }

        public void DeleteMany(List<JobCharge> domainObject)
        {
            foreach (JobCharge item in domainObject)
            {
                repository.Remove(item.JobChargeID);
            }
        }

        /// <summary>
        /// Process many Job Charge XML
        /// </summary>
        public List<JobCharge> ProcessManyJobChargeXML(List<JobCharge> items)
        {   
            // Builds one document with a JobCharges root and a JobCharge child per item, then
            // passes the whole string to the repository in a single call and returns its result
            // unchanged. The root tag is given to the constructor without a line break, so the
            // first child follows on the same line. An empty list still sends a root with no
            // children.
            StringBuilder str = new StringBuilder("<JobCharges>");

            foreach (JobCharge item in items)
            {
                str.AppendLine("<JobCharge>");

                str.AppendLine("<JobChargeID>" + item.JobChargeID.ToString() + "</JobChargeID>");

                str.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");

                // Each nullable field is written as an empty element when it has no value, so
                // every JobCharge carries the same set of elements in the same order.
                if (!item.CostItemID.HasValue)
                {
                    str.AppendLine("<CostItemID></CostItemID>");
                }
                else
                {
                    str.AppendLine("<CostItemID>" + item.CostItemID.Value.ToString() + "</CostItemID>");
                }

                // Free-text fields go through Global.ReplaceSepciaCharacterXML before they are
                // placed between tags, while the numeric and date values are written without it.
                str.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");

                if (!item.Qty.HasValue)
                {
                    str.AppendLine("<Qty></Qty>");
                }
                else
                {
                    // Numbers use ToString with the invariant culture, so the decimal separator
                    // does not depend on the thread culture.
                    str.AppendLine("<Qty>" + item.Qty.Value.ToString(CultureInfo.InvariantCulture) + "</Qty>");
                }

                if (!item.Price.HasValue)
                {
                    str.AppendLine("<Price></Price>");
                }
                else
                {
                    str.AppendLine("<Price>" + item.Price.Value.ToString(CultureInfo.InvariantCulture) + "</Price>");
                }

                if (!item.LocationId.HasValue)
                {
                    str.AppendLine("<LocationId></LocationId>");
                }
                else
                {
                    // Integer IDs use plain ToString, unlike Qty, Price and Total.
                    str.AppendLine("<LocationId>" + item.LocationId.Value.ToString() + "</LocationId>");
                }

                if (!item.Total.HasValue)
                {
                    str.AppendLine("<Total></Total>");
                }
                else
                {
                    str.AppendLine("<Total>" + item.Total.Value.ToString(CultureInfo.InvariantCulture) + "</Total>");
                }

                if (!item.LastUpdatedOn.HasValue)
                {
                    str.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Dates use a 12-hour clock with an AM or PM marker in the invariant culture,
                    // so a time of 14:05:09 is written as 02:05:09 PM after the year-month-day
                    // part.
                    str.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                str.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                if (!item.CreatedOn.HasValue)
                {
                    str.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    str.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                str.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (!item.InvoiceID.HasValue)
                {
                    str.AppendLine("<InvoiceID></InvoiceID>");
                }
                else
                {
                    str.AppendLine("<InvoiceID>" + item.InvoiceID.Value.ToString() + "</InvoiceID>");
                }

                if (!item.InvoiceGroupID.HasValue)
                {
                    str.AppendLine("<InvoiceGroupID></InvoiceGroupID>");
                }
                else
                {
                    str.AppendLine("<InvoiceGroupID>" + item.InvoiceGroupID.Value.ToString() + "</InvoiceGroupID>");
                }

                // BelongsTo and RecordID are escaped text, and their elements are always written
                // with no empty-value branch.
                str.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");

                str.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");

                // ActionRequired is the only text field checked for empty.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    str.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    str.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                str.AppendLine("</JobCharge>");
            }

            // Closes the root, so the repository receives the whole batch as one string.
            str.AppendLine("</JobCharges>");

            return repository.ProcessManyJobChargeXML(str.ToString());
        }

        /// <summary>
        /// Search JobCharge
        /// </summary>
        /// <returns>A list for search result for JobCharge</returns>
        public List<JobCharge> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Filters are read from fixed positions: SearchInts[0] to [11], SearchStrings[0] to
            // [5], SearchBigInts[0], and SearchDates[0] and [1]. The caller must fill each slot in
            // this exact order.
            int? JobChargeID = domainObject.SearchInts[0];
            int? JobID = domainObject.SearchInts[1];
            int? CostItemID = domainObject.SearchInts[2];
            int? LocationId = domainObject.SearchInts[3];
            int? InvoiceID = domainObject.SearchInts[4];
            int? ActionRequiredSearchType = domainObject.SearchInts[5];
            int? BelongsToSearchType = domainObject.SearchInts[6];
            int? CreatedBySearchType = domainObject.SearchInts[7];
            int? DescriptionSearchType = domainObject.SearchInts[8];
            int? LastUpdatedBySearchType = domainObject.SearchInts[9];
            int? StagedCostID = domainObject.SearchInts[10];
            int? InvoiceGroupID = domainObject.SearchInts[11];

            string ActionRequired = domainObject.SearchStrings[0];
            string BelongsTo = domainObject.SearchStrings[1];
            string CreatedBy = domainObject.SearchStrings[2];
            string Description = domainObject.SearchStrings[3];
            string LastUpdatedBy = domainObject.SearchStrings[4];
            string RecordID = domainObject.SearchStrings[5];

            // InvoiceLineNoRef is the only filter read from SearchBigInts, which gives it a long
            // rather than an int range.
            long? InvoiceLineNoRef = domainObject.SearchBigInts[0];

            DateTime? DateCreatedFrom = domainObject.SearchDates[0];
            DateTime? DateCreatedTo = domainObject.SearchDates[1];
            
            // Five text filters are each combined with their search-type slot through
            // SearchHelper.StringOp, while RecordID is passed as given. The repository's argument
            // order differs from the slot order: InvoiceLineNoRef is second, and the two dates sit
            // among the text filters.
            return repository.GetJobChargeSearch(JobChargeID, InvoiceLineNoRef, JobID, CostItemID, LocationId, InvoiceID, 
                SearchHelper.StringOp(ActionRequiredSearchType, ActionRequired), SearchHelper.StringOp(BelongsToSearchType, BelongsTo),
                SearchHelper.StringOp(CreatedBySearchType, CreatedBy), DateCreatedFrom,
                SearchHelper.StringOp(DescriptionSearchType, Description), DateCreatedTo,
                SearchHelper.StringOp(LastUpdatedBySearchType, LastUpdatedBy),
                StagedCostID, InvoiceGroupID, RecordID);
        }
    }
}
