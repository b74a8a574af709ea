/*
 * Exposes DistributionList records through one shared static repository. The single-row get,
 * insert, update and delete methods forward straight to that repository. The batch variants loop
 * over a list and make one single-row repository call per element, in list order. Deletes pass
 * only the key. ProcessManyDistributionListXML serializes a whole list into one XML document and
 * hands it to the repository in a single call, returning the repository's list. Search unpacks
 * fixed positional slots from a WCFSearchParameter and forwards them as typed filters.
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
    /// <summary>
    /// Holds no instance state, so every instance of this controller works against the same
    /// repository.
    /// </summary>
    public class DistributionListDataController : IDALDataController<DistributionList>
    {
        /// <summary>
        /// Shared by all instances and all threads using this class. It is assigned only in the
        /// static constructor, which runs once before the first member is used.
        /// </summary>
        static DistributionListRepository repository;
        static DistributionListDataController()
        {
            // Built with a fixed string argument rather than one supplied by a caller.
            repository = new DistributionListRepository("Oblavan");
        }
        /// <summary>
        /// Gets A Single DistributionList By Key
        /// </summary>
        /// <param name="iD">DistributionList Key</param>
        /// <returns>DistributionList</returns>
        public DistributionList GetOne(int iD)
        {
            // Returns the repository's result unchanged; what comes back for an unknown key is
            // decided by the repository.
            return repository.GetDistributionListByDistributionListID(iD);
        }
        /// <summary>
        /// Get Multiple DistributionLists By Key
        /// </summary>
        /// <param name="iD">List of DistributionList Keys</param>
        /// <returns>List of DistributionLists</returns>
        public List<DistributionList> GetMany(List<int> iD)
        {
            // A null list is rejected with a plain Exception. An empty list passes and yields an
            // empty result without any repository call.
            if (iD == null)
            {
                throw new Exception("You must supply an id for DistributionList.GetMany.");
            }

            List<DistributionList> ret = new List<DistributionList>();
            // Makes one lookup per key, keeping input order and duplicates, so ret[i] corresponds
            // to iD[i]. For keys {5, 5, 9}, three lookups run and three entries come back.
            foreach (int thisID in iD)
            {
                var toAdd = repository.GetDistributionListByDistributionListID(thisID);
                ret.Add(toAdd);
            }
            return ret;
        }
        /// <summary>
        /// Get All DistributionLists
        /// </summary>
        /// <returns>List of DistributionLists</returns>
        public List<DistributionList> GetAll()
        {
            return repository.GetAllFromDistributionList();
        }
        /// <summary>
        /// Insert A Single DistributionList
        /// </summary>
        /// <param name="domainObject">DistributionList Domain Object To Save</param>
        public DistributionList InsertOne(DistributionList domainObject)
        {
            // Returns the same instance it was given, so any change Add makes to it is visible to
            // the caller. Nothing is re-read.
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Insert Multiple DistributionLists
        /// </summary>
        /// <param name="domainObject">List of new DistributionList Domain Objects To Save</param>
        public List<DistributionList> InsertMany(List<DistributionList> domainObject)
        {
            var ret = new List<DistributionList>();
            // Each element is added separately, so an exception part way leaves earlier elements
            // already passed to the repository. A null list fails at the foreach.
            foreach (DistributionList thisDistributionList in domainObject)
            {
                repository.Add(thisDistributionList);
                ret.Add(thisDistributionList);
            }
            return ret;
        }
        /// <summary>
        /// Update A Single DistributionList
        /// </summary>
        /// <param name="domainObject">DistributionList Domain Object To Save</param>
        public void UpdateOne(DistributionList domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// Update Multiple DistributionLists
        /// </summary>
        /// <param name="domainObject">List of DistributionList Domain Objects To Save</param>
        public void UpdateMany(List<DistributionList> domainObject)
        {
            foreach (DistributionList thisDistributionList in domainObject)
            {
                repository.Save(thisDistributionList);
            }
        }
        /// <summary>
        /// Delete a single DistributionList
        /// </summary>
        /// <param name="domainObject">DistributionList to delete</param>
        public void DeleteOne(DistributionList domainObject)
        {
            // Only the key is read; the other fields of the object are ignored.
            repository.Remove(domainObject.DistributionListID);
        }
        /// <summary>
        /// Delete Multiple DistributionLists
        /// </summary>
        /// <param name="domainObject">List of DistributionLists to delete</param>
        public void DeleteMany(List<DistributionList> domainObject)
        {
            foreach (DistributionList thisDistributionList in domainObject)
            {
                repository.Remove(thisDistributionList.DistributionListID);
            }
        }

        /// <summary>
        /// Process One Or Many DistributionList Through XML
        /// </summary>
        /// <param name="items">DistributionLists To Process And Save</param>
        /// <returns>List of DistributionLists</returns>
        public List<DistributionList> ProcessManyDistributionListXML(List<DistributionList> items)
        {
            // No line break follows the root tag, so the first record's tag shares its line; this
            // whitespace does not change the element structure.
            StringBuilder sb = new StringBuilder("<DistributionLists>");
            foreach (var item in items)
            {
                sb.AppendLine("<DistributionList>");
                sb.AppendLine("<DistributionListID>" + item.DistributionListID + "</DistributionListID>");
                // Free-text fields pass through Global.ReplaceSepciaCharacterXML before being
                // placed between tags, while numeric fields are written directly.
                sb.AppendLine("<EmailDistributionGroupName>" + Global.ReplaceSepciaCharacterXML(item.EmailDistributionGroupName) + "</EmailDistributionGroupName>");
                // A null nullable field becomes an empty element rather than being omitted, so
                // every record carries the same set of tags.
                if (item.DivisionID == null)
                    sb.AppendLine("<DivisionID></DivisionID>");
                else
                    sb.AppendLine("<DivisionID>" + item.DivisionID.Value + "</DivisionID>");
                if (item.LocationID == null)
                    sb.AppendLine("<LocationID></LocationID>");
                else
                    sb.AppendLine("<LocationID>" + item.LocationID.Value + "</LocationID>");
                if (item.Active == null)
                    sb.AppendLine("<Active></Active>");
                else
                    sb.AppendLine("<Active>" + item.Active.Value + "</Active>");
                if (item.Flags == null)
                    sb.AppendLine("<Flags></Flags>");
                else
                    sb.AppendLine("<Flags>" + item.Flags.Value + "</Flags>");
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // Dates use a 12-hour clock with an AM/PM designator under the invariant culture,
                // so 14:05:09 is written as 02:05:09 PM. The DryCal controller writes 24-hour
                // times instead.
                if (item.CreatedOn == null)
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                else
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.LastUpdatedOn == null)
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                // Unlike the other text fields, ActionRequired is tested with IsNullOrEmpty. Both
                // null and an empty string produce an empty element without calling the
                // replacement helper.
                if (String.IsNullOrEmpty(item.ActionRequired))
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                else
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                sb.AppendLine("</DistributionList>");
            }
            sb.AppendLine("</DistributionLists>");
            // The whole batch goes to the repository as one string, and the returned list comes
            // from the repository, not from items.
            return repository.ProcessManyDistributionListXML(sb.ToString());
        }

        /// <summary>
        /// Flexible Search By Key
        /// </summary>
        /// <param name="domainObject">Search Parameters</param>
        /// <returns>List of DistributionLists</returns>
        public List<DistributionList> Search(WCFSearchParameter domainObject)
        {
            // Criteria are read by fixed position: SearchObjects[0], SearchInts[0] to [6], and
            // SearchStrings[0] and [1]. The caller must fill those slots in this order.
            bool? iGN = (bool?)domainObject.SearchObjects[0];
            int? iD = domainObject.SearchInts[0];
            int? divisionID = domainObject.SearchInts[1];
            int? divisionIDStringOp = domainObject.SearchInts[2];
            int? lastUpdatedByIDStringOp = domainObject.SearchInts[3];
            int? lastUpdatedOnDateOp = domainObject.SearchInts[4];
            int? locationIDStringOp = domainObject.SearchInts[5];
            int? locationID = domainObject.SearchInts[6];
            string distributionGroupEmailStringOp = domainObject.SearchStrings[0];
            string distributionGroupEmail = domainObject.SearchStrings[1];

            // divisionID is narrowed to Int16 when present. In the default unchecked context, a
            // value outside that range wraps instead of throwing: 40000 becomes -25536. The result
            // of SearchHelper.StringOp fills the second repository argument, and the remaining
            // slots are passed unchanged.
            return repository.GetDistributionListSearch(iD, SearchHelper.StringOp(lastUpdatedOnDateOp, distributionGroupEmailStringOp), divisionID == null ? null : (Int16)divisionID, divisionIDStringOp, iGN, lastUpdatedByIDStringOp, locationIDStringOp, locationID, distributionGroupEmail);

        }
    }

}
