using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This is the Data Controller used for the Port 
    /// that corresponds with the Service Layer of 
    /// the LIMS project.  You should place all your
    /// business logic in this Controller.
    /// 
    /// This Project was auto-generated on 
    /// 11/18/2018 10:27:18 AM
    /// </summary>
    public class PortDataController : IDALDataController<Port>
    {
        /// <summary>
        /// A single static repository is shared by all PortDataController instances.
        /// </summary>
        static PortRepository repository = new PortRepository("Oblavan");
        #region Get Methods

        /// <summary>
        /// Gets the entity with the correstponding ID from
        /// the Port table that is in your database. 
        /// 
        /// Returns null if item is not found.
        /// </summary>
        /// <param name="iD">PortID - Primary Key</param>
        public Port GetOne(int iD)
        {
            // The repository result is returned as is. No check is made for a missing row.
            return repository.GetPortByPortID(iD);
        }

        /// <summary>
        /// Gets a list of objects with the correstponding IDs from
        /// the Port table that is in your database. 
        /// 
        /// This will return the list in the order of the IDs that
        /// were provided.
        /// </summary>
        /// <param name="iD">PortID - Primary Key</param>
        public List<Port> GetMany(List<Int32> iD)
        {
            // Only null is rejected. An empty list yields an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for Port.GetMany.");

            List<Port> port = new List<Port>();
            // The output keeps input order and count, one lookup per id, so duplicate ids repeat.
            foreach(Int32 id in iD)
            {
                // this returns the port by port id
                port.Add(repository.GetPortByPortID(id));
            }
            return port;
        }

        /// <summary>
        /// Gets the all the entities from
        /// the Port table that is in your database. 
        /// </summary>
        public List<Port> GetAll()
        {
            return repository.GetAllFromPort();
        }

        #endregion

        #region Insert Methods

        /// <summary>
        /// Inserts your entity into the database. 
        /// 
        /// Note: Make sure you do not define any of the following
        /// fields for your insert: 
        /// 	PortID (The server will create this because it is likely it is your Primary Key)
        /// </summary>
        /// <param name="domainObject">the entity you are trying to Insert.</param>
        public Port InsertOne(Port domainObject)
        {
            // The caller gets back the same instance it passed in, including any key the
            // repository writes to it.
            repository.Add(domainObject);
            return domainObject; //returning the object after doing an insert has been done as they may have had a PK
        }

        /// <summary>
        /// Items are added sequentially. A failure stops the loop with the earlier items already
        /// added.
        /// </summary>
        public List<Port> InsertMany(List<Port> domainObject)
        {
            List<Port> dataObjectList = new List<Port>();
            foreach (Port port in domainObject)
            {
                repository.Add(port);
                dataObjectList.Add(port);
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
        /// 	PortID (The server will create this because it is likely it is your Primary Key)
        /// </summary>
        /// <param name="domainObject">the updated entity you are trying to update.</param>
        public void UpdateOne(Port domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves run in list order, and a throw leaves earlier saves done.
        /// </summary>
        public void UpdateMany(List<Port> domainObject)
        {
            foreach (Port port in domainObject)
                repository.Save(port);
        }

        #endregion

        #region Delete Methods

        /// <summary>
        /// Deletes an already existing entity into the database. This does not have a return type.
        /// </summary>
        /// <param name="domainObject">the entity you are trying to delete.</param>
        public void DeleteOne(Port domainObject)
        {
            // Only PortID is read from the object.
            repository.Remove(domainObject.PortID);
        }

        /// <summary>
        /// Each entry is removed by id in order, so duplicates produce repeated Removes.
        /// </summary>
        public void DeleteMany(List<Port> domainObject)
        {
            foreach (Port port in domainObject)
                repository.Remove(port.PortID);
        }

        #endregion
        /// <summary>
        /// Builds one XML document for all ports and passes it to the repository in a single call.
        /// An empty list produces just the root element, "&lt;Ports&gt;&lt;/Ports&gt;".
        /// </summary>
        public List<Port> ProcessManyPortXML(List<Port> items)
        {
            // The root's opening tag is not followed by a newline, so the text begins
            // "<Ports><Port>".
            StringBuilder itemList = new StringBuilder("<Ports>");

            foreach (Port entry in items)
            {
                itemList.AppendLine("<Port>");
                itemList.AppendLine("<PortID>" + entry.PortID.ToString() + "</PortID>");
                // Text fields go through Global.ReplaceSepciaCharacterXML so markup characters in
                // the data do not break the document.
                itemList.AppendLine("<PortType>" + Global.ReplaceSepciaCharacterXML(entry.PortType) + "</PortType>");
                itemList.AppendLine("<PortName>" + Global.ReplaceSepciaCharacterXML(entry.PortName) + "</PortName>");
                itemList.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(entry.Description) + "</Description>");
                itemList.AppendLine("<Latitude>" + Global.ReplaceSepciaCharacterXML(entry.Latitude) + "</Latitude>");
                itemList.AppendLine("<Longitude>" + Global.ReplaceSepciaCharacterXML(entry.Longitude) + "</Longitude>");
                // A null value is written as an empty element rather than left out, so every Port
                // element carries the same set of children.
                if (!entry.ParentID.HasValue)
                    itemList.AppendLine("<ParentID></ParentID>");
                else
                    itemList.AppendLine("<ParentID>" + entry.ParentID.Value.ToString() + "</ParentID>");
                // bool.ToString() writes "True" or "False".
                itemList.AppendLine("<Active>" + entry.Active.ToString() + "</Active>");
                if (!entry.Flags.HasValue)
                    itemList.AppendLine("<Flags></Flags>");
                else
                    itemList.AppendLine("<Flags>" + entry.Flags.Value.ToString() + "</Flags>");
                // "hh" and "tt" give 12-hour time with an AM/PM marker, so 14:05 is written as
                // "02:05:00 PM". The marker's text comes from the invariant culture.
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
                // Null and empty both produce an empty element.
                if (string.IsNullOrEmpty(entry.ActionRequired))
                    itemList.AppendLine("<ActionRequired></ActionRequired>");
                else
                    itemList.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(entry.ActionRequired) + "</ActionRequired>");
                itemList.AppendLine("</Port>");
            }
            itemList.AppendLine("</Ports>");

            return repository.ProcessManyPortXML(itemList.ToString());
        }//end ProcessManyPortXML

        /// <summary>
        /// Search Method for Port.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<Port> Search (WCFSearchParameter domainObject)
        {
            // SearchObjects must be an object[] whose slot 0 is a boxed bool or null. SearchInts
            // needs 10 entries and SearchStrings 6, otherwise indexing throws.
            Boolean? searchActive = (Boolean?)domainObject.SearchObjects[0];
            Int32? searchPortID = domainObject.SearchInts[0];
            Int32? searchPortName = domainObject.SearchInts[1];
            Int32? searchDescription = domainObject.SearchInts[2];
            Int32? searchLatitude = domainObject.SearchInts[3];
            Int32? searchLongitude = domainObject.SearchInts[4];
            Int32? searchPortType = domainObject.SearchInts[5];
            Int32? searchParentID = domainObject.SearchInts[6];
            Int32? searchFlags = domainObject.SearchInts[7];
            Int32? searchCreatedBy = domainObject.SearchInts[8];
            Int32? searchUpdatedBy = domainObject.SearchInts[9];

            String searchName = domainObject.SearchStrings[0];
            String searchDesc = domainObject.SearchStrings[1];
            String searchLat = domainObject.SearchStrings[2];
            String searchLong = domainObject.SearchStrings[3];
            String searchType = domainObject.SearchStrings[4];
            String searchParent = domainObject.SearchStrings[5];


            // Ints and strings are paired through StringOp in a fixed slot mapping that does not
            // follow slot order. Changing either side changes which filter is applied.
            return repository.GetPortSearch(searchPortID, SearchHelper.StringOp(searchLatitude, searchName), SearchHelper.StringOp(searchLongitude, searchDesc), SearchHelper.StringOp(searchPortType, searchLat),
                        SearchHelper.StringOp(searchParentID, searchLong), SearchHelper.StringOp(searchFlags, searchType), searchPortName, searchActive, searchDescription, searchCreatedBy, searchUpdatedBy,
                        searchParent);
        }

    }//end PortDataController
}//end namespace BraveNor.LIMS.DAL.BusinessLogic
