using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Linq;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This is the Data Controller used for the PortToLocation 
    /// that corresponds with the Service Layer of 
    /// the LIMS project.  You should place all your
    /// business logic in this Controller.
    /// 
    /// This Project was auto-generated on 
    /// 11/18/2018 10:27:18 AM
    /// </summary>
    public class PortToLocationDataController : IDALDataController<PortToLocation>
    {
        /// <summary>
        /// The repository is static and shared by all instances.
        /// </summary>
        static PortToLocationRepository repository = new PortToLocationRepository("Oblavan");

        #region Get Methods

        /// <summary>
        /// Gets the entity with the correstponding ID from
        /// the PortToLocation table that is in your database. 
        /// 
        /// Returns null if item is not found.
        /// </summary>
        /// <param name="iD">PortToLocationID - Primary Key</param>
        public PortToLocation GetOne(int iD)
        {
            // The result is returned without a null check.
            return repository.GetPortToLocationByPortToLocationID(iD);
        }

        /// <summary>
        /// Gets a list of objects with the correstponding IDs from
        /// the PortToLocation table that is in your database. 
        /// 
        /// This will return the list in the order of the IDs that
        /// were provided.
        /// </summary>
        /// <param name="iD">PortToLocationID - Primary Key</param>
        public List<PortToLocation> GetMany(List<Int32> iD)
        {
            // A null list throws. An empty list returns an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for PortToLocation.GetMany.");

            List<PortToLocation> portToLocation = new List<PortToLocation>();
            // Results follow input order with one entry per id, so duplicates are looked up again.
            foreach(Int32 id in iD)
            {
                // this returns the port to location by port to location id
                portToLocation.Add(repository.GetPortToLocationByPortToLocationID(id));
            }
            return portToLocation;
        }

        /// <summary>
        /// Gets the all the entities from
        /// the PortToLocation table that is in your database. 
        /// </summary>
        public List<PortToLocation> GetAll()
        {
            return repository.GetAllFromPortToLocation();
        }

        #endregion

        #region Insert Methods

        /// <summary>
        /// Inserts your entity into the database. 
        /// 
        /// Note: Make sure you do not define any of the following
        /// fields for your insert: 
        /// 	PortToLocationID (The server will create this because it is likely it is your Primary Key)
        /// </summary>
        /// <param name="domainObject">the entity you are trying to Insert.</param>
        public PortToLocation InsertOne(PortToLocation domainObject)
        {
            // The passed instance is returned, carrying any key the repository assigns.
            repository.Add(domainObject);
            return domainObject; //returning the object after doing an insert has been done as they may have had a PK
        }

        /// <summary>
        /// Inserts are sequential, with no rollback if a later one fails.
        /// </summary>
        public List<PortToLocation> InsertMany(List<PortToLocation> domainObject)
        {
            List<PortToLocation> dataObjectList = new List<PortToLocation>();
            foreach (PortToLocation portToLocation in domainObject)
            {
                repository.Add(portToLocation);
                dataObjectList.Add(portToLocation);
            }
            return dataObjectList;
        }

        #endregion

        #region Update Methods

        /// <summary>
        /// Updates an already existing entity into the database. 
        /// 
        /// Note: Make sure you do not define any of the following
        /// fields for your Update: 
        /// 	PortToLocationID (The server will create this because it is likely it is your Primary Key)
        /// </summary>
        /// <param name="domainObject">the updated entity you are trying to update.</param>
        public void UpdateOne(PortToLocation domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves are sequential in list order.
        /// </summary>
        public void UpdateMany(List<PortToLocation> domainObject)
        {
            foreach (PortToLocation portToLocation in domainObject)
                repository.Save(portToLocation);
        }

        #endregion

        #region Delete Methods

        /// <summary>
        /// Deletes an already existing entity into the database. This does not have a return type.
        /// </summary>
        /// <param name="domainObject">the entity you are trying to delete.</param>
        public void DeleteOne(PortToLocation domainObject)
        {
            // Only PortToLocationID is used for the delete.
            repository.Remove(domainObject.PortToLocationID);
        }

        /// <summary>
        /// Removes are sequential, and duplicate ids repeat the Remove.
        /// </summary>
        public void DeleteMany(List<PortToLocation> domainObject)
        {
            foreach (PortToLocation portToLocation in domainObject)
                repository.Remove(portToLocation.PortToLocationID);
        }

        #endregion
        /// <summary>
        /// Serialises all links into one XML document for a single repository call. An empty list
        /// gives "&lt;PortToLocations&gt;&lt;/PortToLocations&gt;".
        /// </summary>
        public List<PortToLocation> ProcessManyPortToLocationXML(List<PortToLocation> items)
        {
            StringBuilder itemList = new StringBuilder("<PortToLocations>");

            foreach (PortToLocation entry in items)
            {
                itemList.AppendLine("<PortToLocation>");
                itemList.AppendLine("<PortToLocationID>" + entry.PortToLocationID.ToString() + "</PortToLocationID>");
                // PortID and LocationID are written without a null branch, unlike the nullable
                // fields below.
                itemList.AppendLine("<PortID>" + entry.PortID.ToString() + "</PortID>");
                itemList.AppendLine("<LocationID>" + entry.LocationID.ToString() + "</LocationID>");
                // A missing value is written as an empty element so the element set stays fixed.
                if (!entry.Flags.HasValue)
                    itemList.AppendLine("<Flags></Flags>");
                else
                    itemList.AppendLine("<Flags>" + entry.Flags.Value.ToString() + "</Flags>");
                // This uses 12-hour time with an AM/PM designator, for example 14:05 becomes
                // "02:05:00 PM".
                if (!entry.CreatedOn.HasValue)
                    itemList.AppendLine("<CreatedOn></CreatedOn>");
                else
                    itemList.AppendLine("<CreatedOn>" + entry.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                itemList.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(entry.CreatedBy) + "</CreatedBy>");
                if (!entry.LastUpdatedOn.HasValue)
                    itemList.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    itemList.AppendLine("<LastUpdatedOn>" + entry.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                itemList.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(entry.LastUpdatedBy) + "</LastUpdatedBy>");
                // Null and empty strings both give an empty element.
                if (string.IsNullOrEmpty(entry.ActionRequired))
                    itemList.AppendLine("<ActionRequired></ActionRequired>");
                else
                    itemList.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(entry.ActionRequired) + "</ActionRequired>");
                itemList.AppendLine("</PortToLocation>");
            }
            itemList.AppendLine("</PortToLocations>");

            return repository.ProcessManyPortToLocationXML(itemList.ToString());
        }//end ProcessManyPortToLocationXML

        /// <summary>
        /// Search Method for PortToLocation.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<PortToLocation> Search (WCFSearchParameter domainObject)
        {
            // SearchInts needs at least 6 entries and SearchStrings at least 1, or an
            // IndexOutOfRangeException is thrown.
            Int32? searchPortToLocationID = domainObject.SearchInts[0];
            Int32? searchPortID = domainObject.SearchInts[1];
            Int32? searchLocationID = domainObject.SearchInts[2];
            Int32? searchFlags = domainObject.SearchInts[3];
            Int32? searchCreatedBy = domainObject.SearchInts[4];
            Int32? searchUpdatedBy = domainObject.SearchInts[5];

            String searchPort = domainObject.SearchStrings[0];

            // Values are passed straight through with no StringOp pairing, in slot order.
            return repository.GetPortToLocationSearch(searchPortToLocationID, searchPortID, searchLocationID, searchFlags, searchCreatedBy, searchUpdatedBy, 
                searchPort);
        }

    }//end PortToLocationDataController
}//end namespace BraveNor.LIMS.DAL.BusinessLogic
