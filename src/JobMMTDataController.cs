/*
 * Exposes the JobMMT records through the IDALDataBigIntController<JobMMT> contract by forwarding
 * each call to one static JobMMTRepository. The batch insert, update and delete members loop over
 * the list and call the repository once per item, with a null transaction. Collections reach the
 * repository as single strings. GetMany joins the IDs with commas, and ProcessManyJobMMTXML turns
 * the items into one XML document for a single repository call. Search unpacks the positional
 * arrays of a WCFSearchParameter into the long argument list of GetJobMMTSearch, and
 * SearchJobByLocationAndSourceSystemJobName makes that same call with most filters left null.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobMMTDataController : IDALDataBigIntController<JobMMT>
    {
        /// <summary>
        /// Only the static constructor assigns this field, so every controller instance and every
        /// method below shares the same repository object.
        /// </summary>
        private static JobMMTRepository repository;

        /// <summary>
        /// The static constructor runs once per AppDomain, before first use, so all instances share
        /// one repository bound to the "Oblavan" connection name.
        /// </summary>
        static JobMMTDataController()
        {
            repository = new JobMMTRepository("Oblavan");
        }

        public JobMMT GetOne(long iD)
        {
            return repository.GetJobMMTByJobID(iD);
        }

        public List<JobMMT> GetMany(List<long> iD)
        {
            List<JobMMT> actorBlocks = new List<JobMMT>();
            // A null or empty list returns a new empty list without calling the repository, so the
            // repository is never handed an empty ID string.
            if (iD == null || iD.Count == 0) return actorBlocks;
            // string.Join writes each long with ToString and separates them with commas, so IDs
            // {5, 12} reach the repository as "5,12".
            actorBlocks = repository.GetManyJobMMTByJobID(string.Join(",", iD));
            return actorBlocks;
        }

        public List<JobMMT> GetAll()
        {
            return repository.GetAllFromJobMMT();
        }

        public JobMMT InsertOne(JobMMT domainObject)
        {
            // Passes null for the transaction, so this overload is not enlisted in any transaction
            // the caller holds; use the overload below to join one.
            repository.Add(domainObject, null);
            return domainObject;
        }

        public JobMMT InsertOne(JobMMT domainObject, DbTransaction dbTransaction)
        {
            repository.Add(domainObject, dbTransaction);
            return domainObject;
        }

        /// <summary>
        /// Each item goes through its own Add call with no shared transaction, so if one call
        /// throws, the items before it have already been added. A null list throws from the
        /// foreach. The returned list holds the inputs in their original order.
        /// </summary>
        public List<JobMMT> InsertMany(List<JobMMT> domainObject)
        {
            List<JobMMT> list = new List<JobMMT>();
            foreach (JobMMT jobMMT in domainObject)
            {
                repository.Add(jobMMT, null);
                list.Add(jobMMT);
            }
            return list;
        }

        public void UpdateOne(JobMMT domainObject)
        {
            repository.Save(domainObject, null);
        }

        public void UpdateOne(JobMMT domainObject, DbTransaction dbTransaction)
        {
            repository.Save(domainObject, dbTransaction);
        }

        /// <summary>
        /// Like InsertMany, this saves item by item, and an exception stops the loop after the
        /// earlier saves have run.
        /// </summary>
        public void UpdateMany(List<JobMMT> domainObject)
        {
            foreach (JobMMT jobMMT in domainObject)
            {
                repository.Save(jobMMT, null);
            }
        }

        public void DeleteOne(JobMMT domainObject)
        {
            // Only JobID is read, so the other fields of the object have no effect on which record
            // is removed.
            repository.Remove(domainObject.JobID);
        }

        public void DeleteMany(List<JobMMT> domainObject)
        {
            foreach (JobMMT jobMMT in domainObject)
            {
                repository.Remove(jobMMT.JobID);
            }
        }

        /// <summary>
        /// Builds one XML document with a JobMMTs root and one JobMMT element per item, then hands
        /// the whole document to the repository in a single call and returns that call's list.
        /// String fields go through Global.ReplaceSepciaCharacterXML before they are written. A
        /// null nullable value becomes an empty element, so every record carries the same set of
        /// child elements.
        /// </summary>
        public List<JobMMT> ProcessManyJobMMTXML(List<JobMMT> items)
        {
            // The root tag is the builder's initial content with no line break, so the output
            // begins "<JobMMTs><JobMMT>" on one line.
            StringBuilder xmlsb = new StringBuilder("<JobMMTs>");
            foreach (JobMMT item in items)
            {
                xmlsb.AppendLine("<JobMMT>");

                // JobID is written with no null check, unlike the nullable fields below.
                xmlsb.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");

                xmlsb.AppendLine("<BoxNo>" + Global.ReplaceSepciaCharacterXML(item.BoxNo) + "</BoxNo>");

                xmlsb.AppendLine("<Team>" + Global.ReplaceSepciaCharacterXML(item.Team) + "</Team>");

                xmlsb.AppendLine("<JobCoordinator>" + Global.ReplaceSepciaCharacterXML(item.JobCoordinator) + "</JobCoordinator>");

                xmlsb.AppendLine("<LotNo>" + Global.ReplaceSepciaCharacterXML(item.LotNo) + "</LotNo>");

                xmlsb.AppendLine("<GradeOrdered>" + Global.ReplaceSepciaCharacterXML(item.GradeOrdered) + "</GradeOrdered>");

                // A null value produces an empty element rather than omitting the tag, so the
                // element is present either way.
                if (!item.IsMadeUpComposite.HasValue)
                    xmlsb.AppendLine("<IsMadeUpComposite></IsMadeUpComposite>");
                else
                    xmlsb.AppendLine("<IsMadeUpComposite>" + item.IsMadeUpComposite.Value.ToString() +
                                     "</IsMadeUpComposite>");

                if (!item.IsNoMsds.HasValue)
                    xmlsb.AppendLine("<IsNoMsds></IsNoMsds>");
                else
                    xmlsb.AppendLine("<IsNoMsds>" + item.IsNoMsds.Value.ToString() + "</IsNoMsds>");

                xmlsb.AppendLine("<Presentation>" + Global.ReplaceSepciaCharacterXML(item.Presentation) + "</Presentation>");
                if (!item.IsActivated.HasValue)
                    xmlsb.AppendLine("<IsActivated></IsActivated>");
                else
                    xmlsb.AppendLine("<IsActivated>" + item.IsActivated.Value.ToString() + "</IsActivated>");

                // The format string uses a 12-hour clock with an AM/PM marker under the invariant
                // culture, so a time of 14:05:09 is written as "2021-…02:05:09 PM" in the hh:mm:ss
                // tt part. The date part uses yyyy-MM-dd. CreatedOn and LastUpdatedOn use the same
                // format.
                if (!item.IsActivatedOn.HasValue)
                    xmlsb.AppendLine("<IsActivatedOn></IsActivatedOn>");
                else
                    xmlsb.AppendLine("<IsActivatedOn>" + item.IsActivatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +
                                     "</IsActivatedOn>");

                xmlsb.AppendLine("<IsAvtivatedBy>" + Global.ReplaceSepciaCharacterXML(item.IsAvtivatedBy) + "</IsAvtivatedBy>");

                if (!item.Flags.HasValue)
                    xmlsb.AppendLine("<Flags></Flags>");
                else
                    xmlsb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");

                if (!item.CreatedOn.HasValue)
                    xmlsb.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xmlsb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +
                                     "</CreatedOn>");

                xmlsb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (!item.LastUpdatedOn.HasValue)
                    xmlsb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xmlsb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +
                                     "</LastUpdatedOn>");

                xmlsb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                // Unlike the other string fields, ActionRequired is checked with IsNullOrEmpty, so
                // both null and "" give an empty element without calling the escaping helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    xmlsb.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xmlsb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

                xmlsb.AppendLine("</JobMMT>");
            }
            xmlsb.AppendLine("</JobMMTs>");
            // The document is only complete once the closing root tag has been appended, which is
            // why this call comes after the loop.
            return repository.ProcessManyJobMMTXML(xmlsb.ToString());
        }

        /// <summary>
        /// Reads filters from fixed positions. SearchInts needs at least 13 entries, SearchStrings
        /// at least 12, SearchDates at least 4, and SearchObjects at least 1; a shorter array
        /// throws IndexOutOfRangeException. Positions beyond those minimums are optional and
        /// default to null.
        /// </summary>
        public List<JobMMT> Search(WCFSearchParameter domainObject)
        {
            int? searchInt0 = domainObject.SearchInts[0];
            int? searchInt1 = domainObject.SearchInts[1];
            int? searchInt2 = domainObject.SearchInts[2];
            int? searchInt3 = domainObject.SearchInts[3];
            int? searchInt4 = domainObject.SearchInts[4];
            int? searchInt5 = domainObject.SearchInts[5];
            int? searchInt6 = domainObject.SearchInts[6];
            int? searchInt7 = domainObject.SearchInts[7];
            int? searchInt8 = domainObject.SearchInts[8];
            int? searchInt9 = domainObject.SearchInts[9];
            int? searchInt10 = domainObject.SearchInts[10];
            int? searchInt11 = domainObject.SearchInts[11];
            int? searchInt12 = domainObject.SearchInts[12];
            // The length guard makes these positions optional; for example, a 13-entry SearchInts
            // array leaves searchInt13 through searchInt18 null.
            int? searchInt13 = domainObject.SearchInts.Length > 13 ? domainObject.SearchInts[13] : null;
            int? searchInt14 = domainObject.SearchInts.Length > 14 ? domainObject.SearchInts[14] : null;
            int? searchInt15 = domainObject.SearchInts.Length > 15 ? domainObject.SearchInts[15] : null;
            int? searchInt16 = domainObject.SearchInts.Length > 16 ? domainObject.SearchInts[16] : null;
            int? searchInt17 = domainObject.SearchInts.Length > 17 ? domainObject.SearchInts[17] : null;
            int? searchInt18 = domainObject.SearchInts.Length > 18 ? domainObject.SearchInts[18] : null;
            string searchString0 = domainObject.SearchStrings[0];
            string searchString1 = domainObject.SearchStrings[1];
            string searchString2 = domainObject.SearchStrings[2];
            string searchString3 = domainObject.SearchStrings[3];
            string searchString4 = domainObject.SearchStrings[4];
            string searchString5 = domainObject.SearchStrings[5];
            string searchString6 = domainObject.SearchStrings[6];
            string searchString7 = domainObject.SearchStrings[7];
            string searchString8 = domainObject.SearchStrings[8];
            string searchString9 = domainObject.SearchStrings[9];
            string searchString10 = domainObject.SearchStrings[10];
            string searchString11 = domainObject.SearchStrings[11];
            string searchString12 = domainObject.SearchStrings.Length > 12 ? domainObject.SearchStrings[12] : null;
            string searchString13 = domainObject.SearchStrings.Length > 13 ? domainObject.SearchStrings[13] : null;
            DateTime? searchDate0 = domainObject.SearchDates[0];
            DateTime? searchDate1 = domainObject.SearchDates[1];
            DateTime? searchDate2 = domainObject.SearchDates[2];
            DateTime? searchDate3 = domainObject.SearchDates[3];
            // Unboxing the object as bool? yields null for a null entry and throws
            // InvalidCastException if the entry is neither null nor a boxed bool.
            bool? matchAll = (bool?)domainObject.SearchObjects[0];
            // The call is positional and does not follow index order. For example, searchInt4
            // comes before searchInt3. Integers 8, 10, 11, 12, 17 and 18 are not passed on their
            // own: each is paired with a string through SearchHelper.StringOp. Changing the order
            // here shifts values into the wrong filters.
            return repository.GetJobMMTSearch(
                SearchHelper.StringOp(searchInt8, searchString0),
                searchInt0, // JobID
                searchInt1, // Team
                searchDate0, // FromDate
                searchDate1, // ToDate
                searchInt2, // SourceSystemID
                searchInt4, // WorkTypeID
                searchInt3, // StatusID
                searchInt5, // TemplateID
                searchInt6, // CustomerID
                searchInt7, // BusinessAreaBusileneID
                searchString1, // Coordinator
                matchAll, //AND
                searchInt9, // IsActivate
                SearchHelper.StringOp(searchInt10, searchString2),
                searchString3, // BoxNo
                searchString4, // GradeOrdered,
                searchString5, // Presentation
                searchString6, // JobCoordinator
                searchString7, // LotNo
                SearchHelper.StringOp(searchInt11, searchString8), // BatchNo
                searchString9, // IsMadeUpComposite
                searchString10, // IsNoMds
                searchDate2,
                searchDate3,
                SearchHelper.StringOp(searchInt12, searchString11), // Rhine
                searchInt13, // SampleDescCategoryID
                searchInt14, // SampleDescTypeID
                searchInt15, // SampleDescModifierID
                searchInt16, // SampleDescColourID,
                SearchHelper.StringOp(searchInt17, searchString12), // CODE
                SearchHelper.StringOp(searchInt18, searchString13)); // DESCRIPTION
        }

        /// <summary>
        /// Reuses GetJobMMTSearch with 32 arguments. locationID goes in the third slot, where
        /// Search puts searchInt1. statusId goes in the eighth, where Search puts searchInt3.
        /// sourceSystemJobName goes in the fifteenth, where Search passes StringOp(searchInt10,
        /// searchString2); here the raw string is passed with no StringOp wrapping.
        /// </summary>
        public List<JobMMT> SearchJobByLocationAndSourceSystemJobName(int locationID, string sourceSystemJobName, long? sourceSystemID, int? statusId)
        {
            return repository.GetJobMMTSearch(
                null,
                null,
                locationID,
                null,
                null,
                null,
                null,
                statusId,
                null,
                null,
                null,
                null,
                null,
                null,
                sourceSystemJobName,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null
            );
        }
    }
}
