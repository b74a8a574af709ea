using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Linq;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// This is the Data Controller used for the Part 
    /// that corresponds with the Service Layer of 
    /// the LIMS project.  You should place all your
    /// business logic in this Controller.
    /// 
    /// This Project was auto-generated on 
    /// 11/18/2018 10:27:18 AM
    /// </summary>
    public class PartDataController : IDALDataController<Part>
    {
        /// <summary>
        /// One repository instance is static, so every PartDataController shares it. Any state the
        /// repository keeps is shared across instances and threads.
        /// </summary>
        static PartRepository repository = new PartRepository("Oblavan");

        #region Get Methods

        /// <summary>
        /// Gets the entity with the correstponding ID from
        /// the Part table that is in your database. 
        /// 
        /// Returns null if item is not found.
        /// </summary>
        /// <param name="iD">PartID - Primary Key</param>
        public Part GetOne(int iD)
        {
            // Whatever the repository returns for an unknown id is passed straight through. No
            // check is made here.
            return repository.GetPartByPartID(iD);
        }

        /// <summary>
        /// Gets a list of objects with the correstponding IDs from
        /// the Part table that is in your database. 
        /// 
        /// This will return the list in the order of the IDs that
        /// were provided.
        /// </summary>
        /// <param name="iD">PartID - Primary Key</param>
        public List<Part> GetMany(List<Int32> iD)
        {
            // Only a null list is rejected. An empty list returns an empty result without calling
            // the repository.
            if (iD == null)
                throw new Exception("You must supply an id for Part.GetMany.");

            List<Part> part = new List<Part>();
            // There is one repository call per id, in input order, so duplicate ids are fetched
            // twice. The result always has exactly one entry per input id, including whatever a
            // lookup returns for a missing id.
            foreach(Int32 id in iD)
            {
                // this returns the part by part id
                part.Add(repository.GetPartByPartID(id));
            }
            return part;
        }

        /// <summary>
        /// Supplies a list of Parts using xml fields holding your criteria.
        /// </summary>
        /// <param name="xmlFields">An xml field containing all search parameters.</param>
        public List<Part> GetManyPartsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            // All three arguments are forwarded unchanged. The default extraParameter of "" is
            // passed as is.
            return repository.GetManyPartsByField(xmlFields, searchField, extraParameter);
        }

        /// <summary>
        /// Gets the all the entities from
        /// the Part table that is in your database. 
        /// </summary>
        public List<Part> GetAll()
        {
            return repository.GetAllFromPart();
        }

        #endregion

        #region Insert Methods

        /// <summary>
        /// Inserts your entity into the database. 
        /// 
        /// Note: Make sure you do not define any of the following
        /// fields for your insert: 
        /// 	PartID (The server will create this because it is likely it is your Primary Key)
        /// </summary>
        /// <param name="domainObject">the entity you are trying to Insert.</param>
        public Part InsertOne(Part domainObject)
        {
            // The same reference is handed to the repository and then returned. Any key the
            // repository sets on it is visible to the caller.
            repository.Add(domainObject);
            return domainObject; //returning the object after doing an insert has been done as they may have had a PK
        }

        /// <summary>
        /// Rows are added one at a time in list order. If a later Add throws, the earlier Adds have
        /// already been made. A null list throws when the loop starts.
        /// </summary>
        public List<Part> InsertMany(List<Part> domainObject)
        {
            List<Part> dataObjectList = new List<Part>();
            foreach (Part part in domainObject)
            {
                repository.Add(part);
                // The returned list holds the same references that were passed in, not copies.
                dataObjectList.Add(part);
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
        /// 	PartID (The server will create this because it is likely it is your Primary Key)
        /// </summary>
        /// <param name="domainObject">the updated entity you are trying to update.</param>
        public void UpdateOne(Part domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Parts are saved one by one in list order. There is no rollback here if one Save fails.
        /// </summary>
        public void UpdateMany(List<Part> domainObject)
        {
            foreach (Part part in domainObject)
                repository.Save(part);
        }

        #endregion

        #region Delete Methods

        /// <summary>
        /// Deletes an already existing entity into the database. This does not have a return type.
        /// </summary>
        /// <param name="domainObject">the entity you are trying to delete.</param>
        public void DeleteOne(Part domainObject)
        {
            // Only PartID is used, so the rest of the object may be stale or empty. A null
            // argument throws before the repository is called.
            repository.Remove(domainObject.PartID);
        }

        /// <summary>
        /// Parts are removed one by one. Duplicates in the list cause repeated Remove calls for the
        /// same id.
        /// </summary>
        public void DeleteMany(List<Part> domainObject)
        {
            foreach (Part part in domainObject)
                repository.Remove(part.PartID);
        }

        #endregion

        /// <summary>
        /// Search Method for Part.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<Part> Search (WCFSearchParameter domainObject)
        {
            // Every slot is read by fixed position. SearchInts needs at least 20 entries,
            // SearchStrings 13, SearchObjects 2 and SearchDates 1, or an IndexOutOfRangeException
            // is thrown. Reordering slots silently changes which filter gets which value.
            Int32? searchObject = domainObject.SearchInts[0];
            // SearchObjects must really be an object[] or the cast throws. Slot 0 must hold a
            // boxed decimal or null, since unboxing any other type throws InvalidCastException.
            Decimal? searchValue = (Decimal?)domainObject.SearchObjects[0];
            // Slot 1 must hold a boxed bool or null for the same reason.
            Boolean? searchIsPartActive = (Boolean?)domainObject.SearchObjects[1];
            Int32? searchIsPartRemoved = domainObject.SearchInts[1];
            Int32? searchHasErrors = domainObject.SearchInts[2];
            Int32? searchHasWarnings = domainObject.SearchInts[3];
            Int32? searchPartID = domainObject.SearchInts[4];
            Int32? searchReceiptID = domainObject.SearchInts[5];
            Int32? searchInspectionID = domainObject.SearchInts[6];
            Int32? searchPartName = domainObject.SearchInts[7];
            Int32? searchPartCode = domainObject.SearchInts[8];
            Int32? searchSize = domainObject.SearchInts[9];
            Int32? searchTangIdType = domainObject.SearchInts[10];
            Int32? searchUnlticsTagID = domainObject.SearchInts[11];
            Int32? searchTagCheck = domainObject.SearchInts[12];
            Int32? searchMasterPartID = domainObject.SearchInts[13];
            Int32? searchChildPartID = domainObject.SearchInts[14];
            Int32? searchLocationID = domainObject.SearchInts[15];
            Int32? searchPortID = domainObject.SearchInts[16];
            Int32? searchProcedureID = domainObject.SearchInts[17];
            Int32? searchQueueID = domainObject.SearchInts[18];
            Int32? searchSOWID = domainObject.SearchInts[19];

            String searchComposition = domainObject.SearchStrings[0];
            String searchPartData = domainObject.SearchStrings[1];
            String searchShipMode = domainObject.SearchStrings[2];
            String searchReceiptNum = domainObject.SearchStrings[3];
            String searchReportNum = domainObject.SearchStrings[4];
            String searchSpecNumber = domainObject.SearchStrings[5];
            String searchIDNumber = domainObject.SearchStrings[6];
            String searchMaterialData = domainObject.SearchStrings[7];
            String searchUltrasonicTagData = domainObject.SearchStrings[8];
            String searchTagCheckData = domainObject.SearchStrings[9];
            String searchTotalMasters = domainObject.SearchStrings[10];
            String searchTotalChildren = domainObject.SearchStrings[11];
            String searchProcedureNumber = domainObject.SearchStrings[12];

            DateTime? searchDate = domainObject.SearchDates[0];

            // Each StringOp pairs the int in one slot with the string in another slot, and the
            // arguments follow GetPartSearch's parameter order rather than the slot order. The
            // (short?) cast is unchecked, so a ProcedureID of 70000 arrives as 4464. Null stays
            // null.
            return repository.GetPartSearch(searchObject, SearchHelper.StringOp(searchReceiptID, searchComposition), (short?)searchProcedureID, SearchHelper.StringOp(searchInspectionID, searchPartData), SearchHelper.StringOp(searchPartName, searchShipMode),
                                            searchIsPartRemoved, SearchHelper.StringOp(searchPartCode, searchReceiptNum), SearchHelper.StringOp(searchSize, searchReportNum), searchValue, SearchHelper.StringOp(searchTangIdType, searchSpecNumber), SearchHelper.StringOp(searchUnlticsTagID, searchIDNumber),
                                            searchIsPartActive, searchDate, SearchHelper.StringOp(searchTagCheck, searchMaterialData), searchHasErrors, SearchHelper.StringOp(searchMasterPartID, searchUltrasonicTagData), SearchHelper.StringOp(searchChildPartID, searchTagCheckData),
                                            SearchHelper.StringOp(searchLocationID, searchTotalMasters), searchHasWarnings, SearchHelper.StringOp(searchPortID, searchTotalChildren), searchPartID, searchQueueID, searchSOWID, searchProcedureNumber);
        }

    }//end PartDataController
}//end namespace BraveNor.LIMS.DAL.BusinessLogic
