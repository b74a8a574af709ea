using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// A thin controller over a static repository. FleetID and AssetID are written into the batch
    /// XML without null handling.
    /// </summary>
    public class FleetAssetDataController : IDALDataController<FleetAsset>
    {
        #region Members
        /// <summary>
        /// Static and shared by all instances of the controller, built once from the name "Oblavan".
        /// </summary>
        private static FleetAssetRepository repository = new FleetAssetRepository("Oblavan");
        #endregion

        #region Public Methods

        #region GetOne
        /// <summary>
        /// Will return a single FleetAsset object from the database.
        /// Just pass in the primary key as an int to get the FleetAsset.
        /// </summary>
        /// <param name="iD">The ID (int) for the FleetAsset.</param>
        /// <returns>FleetAsset object.</returns>
        public FleetAsset GetOne(int iD)
        {
            return repository.GetFleetAssetByFleetAssetID(iD);
        }
        #endregion

        #region GetMany
        /// <summary>
        /// Will return a List of FleetAsset objects from the database.
        /// Pass in a List of integers containing FleetAsset IDs.
        /// </summary>
        /// <param name="iD">The ID (List of int) for the list of objects we want to get from the database.</param>
        /// <returns>List of FleetAsset objects.</returns>
        public List<FleetAsset> GetMany(List<int> iD)
        {
            // Only null throws. Each ID is fetched with its own repository call, and an empty list
            // gives an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for FleetAsset.GetMany.");
            }
            else
            {
                List<FleetAsset> all = new List<FleetAsset>();
                foreach (int i in iD)
                {
                    all.Add(repository.GetFleetAssetByFleetAssetID(i));
                }
                return all;
            }
        }
        #endregion
        #region GetAll
        /// <summary>
        /// Will return a List of FleetAsset objects for all FleetAsset in the database.
        /// Just call .GetAll - No ranges or anything to pass in - be careful.
        /// </summary>
        /// <returns>List of all FleetAsset objects from the database.</returns>
        public List<FleetAsset> GetAll()
        {
            return repository.GetAllFromFleetAsset();
        }
        #endregion

        #region InsertOne
        /// <summary>
        /// Will insert a single FleetAsset object into the database.
        /// This will also update the Primary Key on the FleetAsset.
        /// </summary>
        /// <param name="domainObject">The FleetAsset to create in the database.</param>
        /// <returns>FleetAsset object - with new ID.</returns>
        public FleetAsset InsertOne(FleetAsset domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Will insert many FleetAsset objects into the database.
        /// This will also update the Primary Key on the FleetAsset.
        /// </summary>
        /// <param name="domainObject">The list of FleetAsset to create in the database.</param>
        /// <returns>List of FleetAsset objects - with new ID's.</returns>
        public List<FleetAsset> InsertMany(List<FleetAsset> domainObject)
        {
            List<FleetAsset> objects = new List<FleetAsset>();
            // There is no transaction here. Earlier inserts stay if a later one throws, and the
            // returned list holds the same instances.
            foreach (FleetAsset fleetAsset in domainObject)
            {
                repository.Add(fleetAsset);
                objects.Add(fleetAsset);
            }
            return objects;
        }
        #endregion

        #region UpdateOne
        /// <summary>
        /// Will update a single FleetAsset in the database.
        /// </summary>
        /// <param name="domainObject">The FleetAsset to update in the database.</param>
        public void UpdateOne(FleetAsset domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion
        #region UpdateMany
        /// <summary>
        /// Will update many FleetAsset objects in the database.
        /// </summary>
        /// <param name="domainObject">The list of FleetAsset objects to update in the database.</param>
        public void UpdateMany(List<FleetAsset> domainObject)
        {
            // Each save runs independently, and the first failure ends the loop.
            foreach (FleetAsset fleetAsset in domainObject)
            {
                repository.Save(fleetAsset);
            }
        }
        #endregion

        #region DeleteOne
        /// <summary>
        /// Will delete a single FleetAsset from the database.
        /// </summary>
        /// <param name="domainObject">The FleetAsset object to remove from the database.</param>
        public void DeleteOne(FleetAsset domainObject)
        {
            repository.Remove(domainObject.FleetAssetID);
        }
        #endregion
        #region DeleteMany
        /// <summary>
        /// Will delete many FleetAsset objects from the database.
        /// </summary>
        /// <param name="domainObject">The list of FleetAsset objects to remove from the database.</param>
        public void DeleteMany(List<FleetAsset> domainObject)
        {
            // Only FleetAssetID is used. The removals run one by one, and earlier removals stay if
            // a later one throws.
            foreach (FleetAsset fleetAsset in domainObject)
            {
                repository.Remove(fleetAsset.FleetAssetID);
            }
        }
        #endregion

        #region ProcessManyFleetAssetXML
        public List<FleetAsset> ProcessManyFleetAssetXML(List<FleetAsset> fleetAssets)
        {
            StringBuilder xml = new StringBuilder();
            // The root tag has no trailing newline. The child element order must match what the
            // repository's batch reader expects.
            xml.Append("<FleetAssets>");
            foreach (FleetAsset fleetAsset in fleetAssets)
            {
                xml.AppendLine("<FleetAsset>");
                xml.AppendLine("<FleetAssetID>" + fleetAsset.FleetAssetID.ToString() + "</FleetAssetID>");
                xml.AppendLine("<FleetID>" + fleetAsset.FleetID.ToString() + "</FleetID>");
                xml.AppendLine("<AssetID>" + fleetAsset.AssetID.ToString() + "</AssetID>");
                // A null Active is sent as True, not as an empty element, so a batch row with no
                // Active value is treated as active.
                xml.AppendLine("<Active>" + fleetAsset.Active.GetValueOrDefault(true).ToString() + "</Active>");
                if (string.IsNullOrEmpty(fleetAsset.ManagementCompany))
                {
                    xml.AppendLine("<ManagementCompany></ManagementCompany>");
                }
                else
                {
                    // An empty ManagementCompany gives an empty element. Otherwise the value is
                    // escaped.
                    xml.AppendLine("<ManagementCompany>" + Global.ReplaceSepciaCharacterXML(fleetAsset.ManagementCompany) + "</ManagementCompany>");
                }
                if (!fleetAsset.Flags.HasValue)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    // The nullable's own ToString is used here, which for a value present gives
                    // the same text as Value.ToString().
                    xml.AppendLine("<Flags>" + fleetAsset.Flags.ToString() + "</Flags>");
                }
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(fleetAsset.CreatedBy) + "</CreatedBy>");
                if (!fleetAsset.CreatedOn.HasValue)
                {
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // A 12-hour clock with an AM/PM designator that comes from the invariant
                    // culture, for example 2024-03-05 02:07:09 PM.
                    xml.AppendLine("<CreatedOn>" + fleetAsset.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(fleetAsset.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!fleetAsset.LastUpdatedOn.HasValue)
                {
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    xml.AppendLine("<LastUpdatedOn>" + fleetAsset.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                if (string.IsNullOrEmpty(fleetAsset.ActionRequired))
                {
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired is escaped before it is written.
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(fleetAsset.ActionRequired) + "</ActionRequired>");
                }
                xml.AppendLine("</FleetAsset>");
            }
            xml.AppendLine("</FleetAssets>");
            return repository.ProcessManyFleetAssetXML(xml.ToString());
        }
        #endregion
        #region Search
        public List<FleetAsset> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be a bool or null, or the cast throws. SearchInts needs 6
            // entries and SearchStrings needs 2, in this fixed order.
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? fleetAssetID = domainObject.SearchInts[0];
            int? fleetID = domainObject.SearchInts[1];
            int? assetID = domainObject.SearchInts[2];
            int? managementCompanyMatchType = domainObject.SearchInts[3];
            int? fleetAssetIDMatchType = domainObject.SearchInts[4];
            int? flags = domainObject.SearchInts[5];
            string managementCompany = domainObject.SearchStrings[0];
            string lastUpdatedBy = domainObject.SearchStrings[1];

            // Only ManagementCompany goes through StringOp. Flags is passed with no match type.
            return repository.GetFleetAssetSearch(fleetAssetID, fleetID, assetID, active, SearchHelper.StringOp(managementCompanyMatchType, managementCompany), fleetAssetIDMatchType, flags, lastUpdatedBy);
        }
        #endregion

        #endregion
    }
}
