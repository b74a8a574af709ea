/*
 * Wraps a single SubContractTestDetailRepository, shared by every instance, and maps each create,
 * read, update, delete and search call onto it, keyed by long IDs. InsertMany, GetMany, UpdateMany
 * and DeleteMany loop over their input and make one repository call per element, in list order,
 * with no batching or rollback here. ProcessManySubContractTestDetailXML works differently: it
 * serialises the whole list into one XML string and returns the list the repository produces for
 * it. Search unpacks a positional parameter object, so the index of each slot is a contract with
 * whoever fills it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SubContractTestDetailDataController : IDALDataBigIntController<SubContractTestDetail>
    {
        /// <summary>
        /// Static, so every controller instance and every thread goes through this one repository
        /// object; only the static constructor assigns it.
        /// </summary>
        static SubContractTestDetailRepository repository;
        static SubContractTestDetailDataController()
        {
            // Runs once before first use; the repository is built with the fixed name "Oblavan"
            // rather than anything supplied by the caller.
            repository = new SubContractTestDetailRepository("Oblavan");
        }
        #region One Methods

        /// <summary>
        /// Returns the same instance it was given, not a reloaded copy, so the caller sees whatever
        /// state Add leaves on the object.
        /// </summary>
        public SubContractTestDetail InsertOne(SubContractTestDetail domainObject)
        {

            repository.Add(domainObject);

            return domainObject;
        }
        #endregion
        #region Many Methods

        /// <summary>
        /// Adds items one at a time in list order and collects each one after its Add returns. If
        /// an Add throws, the items before it stay added and no list is returned. An empty list
        /// gives an empty result, and a null list fails at the foreach.
        /// </summary>
        public List<SubContractTestDetail> InsertMany(List<SubContractTestDetail> domainObject)
        {
            List<SubContractTestDetail> subContractTestDetails = new List<SubContractTestDetail>();
            foreach (SubContractTestDetail s in domainObject)
            {
                repository.Add(s);
                subContractTestDetails.Add(s);
            }
            return subContractTestDetails;
        }
        /// <summary>
        /// Builds one XML document from all items and sends it in a single repository call. A
        /// nullable field with no value becomes an empty element rather than being left out, so
        /// every item carries the same child elements in the same order. The returned list comes
        /// from the repository, not from the input.
        /// </summary>
        public List<SubContractTestDetail> ProcessManySubContractTestDetailXML(List<SubContractTestDetail> items)
        {
            // The root tag goes into the constructor rather than through AppendLine, so no line
            // break follows it and the first item tag sits on the same line. For an empty input
            // the string is just the opening and closing root tags.
            StringBuilder sb = new StringBuilder("<SubContractTestDetails>");
            foreach (SubContractTestDetail obj in items)
            {
                sb.AppendLine("<SubContractTestDetail>");
                // The ID is not nullable, so it is written unconditionally, unlike the fields
                // below.
                sb.AppendLine("<SubContractTestDetailID>" + obj.SubContractTestDetailID.ToString() + "</SubContractTestDetailID>");
                // Example: a null SubContractSampleDetailID gives
                // <SubContractSampleDetailID></SubContractSampleDetailID>, while 42 gives
                // <SubContractSampleDetailID>42</SubContractSampleDetailID>; the ID fields that
                // follow use the same rule.
                if (obj.SubContractSampleDetailID == null)
                {
                    sb.AppendLine("<SubContractSampleDetailID></SubContractSampleDetailID>");
                }
                else
                {
                    sb.AppendLine("<SubContractSampleDetailID>" + obj.SubContractSampleDetailID.Value.ToString() + "</SubContractSampleDetailID>");
                }
                if (obj.SubContractID == null)
                {
                    sb.AppendLine("<SubContractID></SubContractID>");
                }
                else
                {
                    sb.AppendLine("<SubContractID>" + obj.SubContractID.Value.ToString() + "</SubContractID>");
                }
                if (obj.SourceTestID == null)
                {
                    sb.AppendLine("<SourceTestID></SourceTestID>");
                }
                else
                {
                    sb.AppendLine("<SourceTestID>" + obj.SourceTestID.Value.ToString() + "</SourceTestID>");
                }
                if (obj.SubContractTestID == null)
                {
                    sb.AppendLine("<SubContractTestID></SubContractTestID>");
                }
                else
                {
                    sb.AppendLine("<SubContractTestID>" + obj.SubContractTestID.Value.ToString() + "</SubContractTestID>");
                }
                if (obj.Flags == null)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + obj.Flags.Value.ToString() + "</Flags>");
                }
                // CreatedBy goes to the escaping helper with no null or empty check, unlike
                // ActionRequired below, so the helper receives whatever value the property holds.
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(obj.CreatedBy) + "</CreatedBy>");
                if (obj.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // "hh" with "tt" is a 12-hour clock with an AM/PM marker, for example
                    // 2019-11-05 02:30:00 PM; the marker text comes from the invariant culture.
                    sb.AppendLine("<CreatedOn>" + obj.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(obj.LastUpdatedBy) + "</LastUpdatedBy>");
                if (obj.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Uses the same 12-hour format as CreatedOn, so both timestamps arrive in one
                    // shape.
                    sb.AppendLine("<LastUpdatedOn>" + obj.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                // CostAmount is escaped as text rather than formatted as a number, so it is sent
                // exactly as the helper returns it.
                sb.AppendLine("<CostAmount>" + Global.ReplaceSepciaCharacterXML(obj.CostAmount) + "</CostAmount>");
                if (obj.CurrencyID == null)
                {
                    sb.AppendLine("<CurrencyID></CurrencyID>");
                }
                else
                {
                    sb.AppendLine("<CurrencyID>" + obj.CurrencyID.Value.ToString() + "</CurrencyID>");
                }
                // Null and empty both give an empty element, so the helper below only ever
                // receives non-empty text.
                if (string.IsNullOrEmpty(obj.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired goes through the escaping helper, like CreatedBy and
                    // CostAmount.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(obj.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</SubContractTestDetail>");
            }
            sb.AppendLine("</SubContractTestDetails>");

            return repository.ProcessManySubContractTestDetailXML(sb.ToString());


        }
        #endregion
        #region Get Methods

        /// <summary>
        /// One repository lookup by ID. What comes back for an unknown ID is whatever the
        /// repository returns.
        /// </summary>
        public SubContractTestDetail GetOne(long iD)
        {

            return repository.GetSubContractTestDetailBySubContractTestDetailID(iD);
        }

        /// <summary>
        /// A null list throws, and an empty list returns an empty list. Each ID gets its own lookup
        /// in order, so the result lines up index by index with the input, and a repeated ID yields
        /// a repeated entry.
        /// </summary>
        public List<SubContractTestDetail> GetMany(List<long> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SubContractTestDetail.GetMany.");
            }
            List<SubContractTestDetail> subContractTestDetails = new List<SubContractTestDetail>();
            foreach (long i in iD)
            {
                subContractTestDetails.Add(repository.GetSubContractTestDetailBySubContractTestDetailID(i));
            }
            return subContractTestDetails;

        }
        public List<SubContractTestDetail> GetAll()
        {
            return repository.GetAllFromSubContractTestDetail();
        }
        #endregion
        #region Extra Get Methods
        /// <summary>
        /// Rejects a null or empty XML string before any repository call. The enum value is sent as
        /// its member name from ToString, so renaming a member changes what the repository
        /// receives.
        /// </summary>
        public List<SubContractTestDetail> GetManyByIDs(string strXMLIDs, SubContractTestDetailGetMany FieldName)
        {
            if (string.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for JobToProduct.GetManyByIDS.");
            }

            return repository.GetManySubContractTestDetailByIDs(strXMLIDs, FieldName.ToString());
        }

        #endregion
        #region Search Methods
        /// <summary>
        /// Fixed slots: SearchInts holds the operator at 0 and the row position at 1, SearchStrings
        /// holds the text at 0, and SearchBigInts holds five IDs at 0 to 4. A shorter collection
        /// throws before the repository is reached. A null slot passes through as null.
        /// </summary>
        public List<SubContractTestDetail> Search(WCFSearchParameter domainObject)
        {
            //Read in the objects
            int? IntSearchOp = domainObject.SearchInts[0];
            int? IntRowPos = domainObject.SearchInts[1];
            string searchText = domainObject.SearchStrings[0];
            long? subContractTestDetailID = domainObject.SearchBigInts[0];
            long? subContractSampleDetailID = domainObject.SearchBigInts[1];
            long? subContractID = domainObject.SearchBigInts[2];
            long? sourceTestID = domainObject.SearchBigInts[3];
            long? subContractTestID = domainObject.SearchBigInts[4];


            // Arguments reach the repository in a different order from how they were read: the
            // five IDs first, then the operator, the row position and the text.
            return repository.GetSubContractTestDetailSearch(subContractTestDetailID, subContractSampleDetailID, subContractID, sourceTestID, subContractTestID, IntSearchOp, IntRowPos, searchText);

          
        }
        #endregion
        #region Update Methods
        public void UpdateOne(SubContractTestDetail domainObject)
        {

            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves items one by one in list order. If a save fails part way, the earlier saves stay
        /// in place.
        /// </summary>
        public void UpdateMany(List<SubContractTestDetail> domainObject)
        {
            foreach (SubContractTestDetail s in domainObject)
            {
                repository.Save(s);
            }
        }
        #endregion
        #region Delete Methods

        /// <summary>
        /// Only the ID is passed to Remove and the rest of the object is ignored, so an object
        /// holding just the key is enough.
        /// </summary>
        public void DeleteOne(SubContractTestDetail domainObject)
        {

            repository.Remove(domainObject.SubContractTestDetailID);
        }

        /// <summary>
        /// One Remove per item in list order, by ID only. A failure part way leaves the earlier
        /// removals done.
        /// </summary>
        public void DeleteMany(List<SubContractTestDetail> domainObject)
        {
            foreach (SubContractTestDetail s in domainObject)
            {
                repository.Remove(s.SubContractTestDetailID);
            }
        }
        #endregion
    }
}
