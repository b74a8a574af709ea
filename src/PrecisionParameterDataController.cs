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
    /// This is the Data Controller used for the PrecisionParameter 
    /// that corresponds with the Service Layer of 
    /// the LIMS project.  You should place all your
    /// business logic in this Controller.
    /// 
    /// This Project was auto-generated on 
    /// 11/18/2018 10:27:18 AM
    /// </summary>
    public class PrecisionParameterDataController : IDALDataBigIntController<PrecisionParameter>
    {
        /// <summary>
        /// One static repository is shared by every instance.
        /// </summary>
        static PrecisionParameterRepository repository = new PrecisionParameterRepository("Oblavan");

        #region Get Methods

        /// <summary>
        /// Gets the entity with the correstponding ID from
        /// the PrecisionParameter table that is in your database. 
        /// 
        /// Returns null if item is not found.
        /// </summary>
        /// <param name="iD">PrecisionParameterID - Primary Key</param>
        public PrecisionParameter GetOne(long iD)
        {
            // The id is a long, so this controller implements the big-int interface rather than
            // the int one.
            return repository.GetPrecisionParameterByPrecisionParameterID(iD);
        }

        /// <summary>
        /// Gets a list of objects with the correstponding IDs from
        /// the PrecisionParameter table that is in your database. 
        /// 
        /// This will return the list in the order of the IDs that
        /// were provided.
        /// </summary>
        /// <param name="iD">PrecisionParameterID - Primary Key</param>
        public List<PrecisionParameter> GetMany(List<Int64> iD)
        {
            // Only null throws. An empty list returns an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for PrecisionParameter.GetMany.");

            List<PrecisionParameter> precisionParameter = new List<PrecisionParameter>();
            // One lookup per id in input order, so the output count always equals the input count.
            foreach(Int64 id in iD)
            {
                // this returns the precision parameter by precision parameter id
                precisionParameter.Add(repository.GetPrecisionParameterByPrecisionParameterID(id));
            }
            return precisionParameter;
        }

        /// <summary>
        /// Gets the all the entities from
        /// the PrecisionParameter table that is in your database. 
        /// </summary>
        public List<PrecisionParameter> GetAll()
        {
            return repository.GetAllFromPrecisionParameter();
        }

        /// <summary>
        /// Supplies a list of PrecisionParameters using xml fields holding your criteria.
        /// </summary>
        /// <param name="xmlFields">An xml field containing all search parameters.</param>
        public List<PrecisionParameter> GetManyPrecisionParametersByField(string xmlFields, string searchField, string extraParameter = "")
        {
            return repository.GetManyPrecisionParametersByField(xmlFields, searchField, extraParameter);
        }

        #endregion

        #region Insert Methods

        /// <summary>
        /// Inserts your entity into the database. 
        /// 
        /// Note: Make sure you do not define any of the following
        /// fields for your insert: 
        /// 	PrecisionParameterID (The server will create this because it is likely it is your Primary Key)
        /// </summary>
        /// <param name="domainObject">the entity you are trying to Insert.</param>
        public PrecisionParameter InsertOne(PrecisionParameter domainObject)
        {
            // The same instance is returned, including any key the repository assigns.
            repository.Add(domainObject);
            return domainObject; //returning the object after doing an insert has been done as they may have had a PK
        }

        /// <summary>
        /// Adds run in order, and a throw leaves earlier adds in place.
        /// </summary>
        public List<PrecisionParameter> InsertMany(List<PrecisionParameter> domainObject)
        {
            
            List<PrecisionParameter> dataObjectList = new List<PrecisionParameter>();
            foreach (PrecisionParameter precisionParameter in domainObject)
            {
                repository.Add(precisionParameter);
                dataObjectList.Add(precisionParameter);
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
        /// 	PrecisionParameterID (The server will create this because it is likely it is your Primary Key)
        /// </summary>
        /// <param name="domainObject">the updated entity you are trying to update.</param>
        public void UpdateOne(PrecisionParameter domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves run in order with no rollback.
        /// </summary>
        public void UpdateMany(List<PrecisionParameter> domainObject)
        {
            foreach (PrecisionParameter precisionParameter in domainObject)
                repository.Save(precisionParameter);
        }

        #endregion

        #region Delete Methods

        /// <summary>
        /// Deletes an already existing entity into the database. This does not have a return type.
        /// </summary>
        /// <param name="domainObject">the entity you are trying to delete.</param>
        public void DeleteOne(PrecisionParameter domainObject)
        {
            // Only PrecisionParameterID is used.
            repository.Remove(domainObject.PrecisionParameterID);
            
        }

        /// <summary>
        /// Removes run per entry, so duplicates repeat.
        /// </summary>
        public void DeleteMany(List<PrecisionParameter> domainObject)
        {
            
            foreach (PrecisionParameter precisionParameter in domainObject)
                repository.Remove(precisionParameter.PrecisionParameterID);
        }

        #endregion
        /// <summary>
        /// Builds a single XML document for one repository call. An empty list gives only the root
        /// element.
        /// </summary>
        public List<PrecisionParameter> ProcessManyPrecisionParameterXML(List<PrecisionParameter> items)
        {
            StringBuilder itemList = new StringBuilder("<PrecisionParameters>");

            foreach (PrecisionParameter entry in items)
            {
                itemList.AppendLine("<PrecisionParameter>");
                itemList.AppendLine("<PrecisionParameterID>" + entry.PrecisionParameterID.ToString() + "</PrecisionParameterID>");
                // Free-text fields are passed through ReplaceSepciaCharacterXML before being
                // embedded.
                itemList.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(entry.Name) + "</Name>");
                itemList.AppendLine("<Caption>" + Global.ReplaceSepciaCharacterXML(entry.Caption) + "</Caption>");
                itemList.AppendLine("<FieldValue>" + Global.ReplaceSepciaCharacterXML(entry.FieldValue) + "</FieldValue>");
                // Each nullable value becomes an empty element when null, so every record has the
                // same children.
                if (!entry.DataType.HasValue)
                    itemList.AppendLine("<DataType></DataType>");
                else
                    itemList.AppendLine("<DataType>" + entry.DataType.Value.ToString() + "</DataType>");
                if (!entry.EntryType.HasValue)
                    itemList.AppendLine("<EntryType></EntryType>");
                else
                    itemList.AppendLine("<EntryType>" + entry.EntryType.Value.ToString() + "</EntryType>");
                if (!entry.ListSource.HasValue)
                    itemList.AppendLine("<ListSource></ListSource>");
                else
                    itemList.AppendLine("<ListSource>" + entry.ListSource.Value.ToString() + "</ListSource>");
                if (!entry.Sequence.HasValue)
                    itemList.AppendLine("<Sequence></Sequence>");
                else
                    itemList.AppendLine("<Sequence>" + entry.Sequence.Value.ToString() + "</Sequence>");
                itemList.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(entry.BelongsTo) + "</BelongsTo>");
                itemList.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(entry.RecordID) + "</RecordID>");
                if (!entry.Flags.HasValue)
                    itemList.AppendLine("<Flags></Flags>");
                else
                    itemList.AppendLine("<Flags>" + entry.Flags.Value.ToString() + "</Flags>");
                // Active is nullable here, so the written value is "True", "False" or empty.
                if (!entry.Active.HasValue)
                    itemList.AppendLine("<Active></Active>");
                else
                    itemList.AppendLine("<Active>" + entry.Active.Value.ToString() + "</Active>");
                if (!entry.DivisionID.HasValue)
                    itemList.AppendLine("<DivisionID></DivisionID>");
                else
                    itemList.AppendLine("<DivisionID>" + entry.DivisionID.Value.ToString() + "</DivisionID>");
                if (!entry.LocationID.HasValue)
                    itemList.AppendLine("<LocationID></LocationID>");
                else
                    itemList.AppendLine("<LocationID>" + entry.LocationID.Value.ToString() + "</LocationID>");
                itemList.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(entry.LastUpdatedBy) + "</LastUpdatedBy>");
                // These timestamps use 12-hour time plus an AM/PM designator, for example
                // "02:05:00 PM" for 14:05.
                if (!entry.LastUpdatedOn.HasValue)
                    itemList.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    itemList.AppendLine("<LastUpdatedOn>" + entry.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                itemList.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(entry.CreatedBy) + "</CreatedBy>");
                if (!entry.CreatedOn.HasValue)
                    itemList.AppendLine("<CreatedOn></CreatedOn>");
                else
                    itemList.AppendLine("<CreatedOn>" + entry.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                if (!entry.ParentPrecisionParameterID.HasValue)
                    itemList.AppendLine("<ParentPrecisionParameterID></ParentPrecisionParameterID>");
                else
                    itemList.AppendLine("<ParentPrecisionParameterID>" + entry.ParentPrecisionParameterID.Value.ToString() + "</ParentPrecisionParameterID>");
                // Null and empty give an empty element.
                if (string.IsNullOrEmpty(entry.ActionRequired))
                    itemList.AppendLine("<ActionRequired></ActionRequired>");
                else
                    itemList.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(entry.ActionRequired) + "</ActionRequired>");
                itemList.AppendLine("</PrecisionParameter>");
            }
            itemList.AppendLine("</PrecisionParameters>");

            return repository.ProcessManyPrecisionParameterXML(itemList.ToString());
        }//end ProcessManyPrecisionParameterXML

        /// <summary>
        /// Search Method for PrecisionParameter.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<PrecisionParameter> Search (WCFSearchParameter domainObject)
        {
            // SearchObjects must be an object[] whose slot 0 is a bool or null. SearchInts needs
            // 12 entries, SearchStrings 6 and SearchBigInts 1.
            Boolean? searchActive = (Boolean?)domainObject.SearchObjects[0];
            Int32? searchPrecisionParameterID = domainObject.SearchInts[0];
            Int32? searchName = domainObject.SearchInts[1];
            Int32? searchCaption = domainObject.SearchInts[2];
            Int32? searchFieldValue = domainObject.SearchInts[3];
            Int32? searchDataType = domainObject.SearchInts[4];
            Int32? searchEntryType = domainObject.SearchInts[5];
            Int32? searchListSource = domainObject.SearchInts[6];
            Int32? searchSequence = domainObject.SearchInts[7];
            Int32? searchBelongsTo = domainObject.SearchInts[8];
            Int32? searchRecordID = domainObject.SearchInts[9];
            Int32? searchFlags = domainObject.SearchInts[10];
            Int32? searchDivisionID = domainObject.SearchInts[11];

            String searchOption = domainObject.SearchStrings[0];
            String searchOption1 = domainObject.SearchStrings[1];
            String searchOption2 = domainObject.SearchStrings[2];
            String searchOption3 = domainObject.SearchStrings[3];
            String searchOption4 = domainObject.SearchStrings[4];
            String searchOption5 = domainObject.SearchStrings[5];

            // The id filter comes from SearchBigInts because the key is a long.
            long? searchObject = domainObject.SearchBigInts[0];

            // The argument order follows GetPrecisionParameterSearch, not slot order. The (short?)
            // cast is unchecked, so 70000 becomes 4464, and null stays null.
            return repository.GetPrecisionParameterSearch(searchObject, SearchHelper.StringOp(searchEntryType, searchOption), SearchHelper.StringOp(searchListSource, searchOption1), SearchHelper.StringOp(searchSequence, searchOption2),
                        searchPrecisionParameterID, searchName, searchCaption, SearchHelper.StringOp(searchBelongsTo, searchOption3), SearchHelper.StringOp(searchRecordID, searchOption4), searchActive,
                        (short?)searchFieldValue, searchDataType, searchFlags, searchDivisionID, searchOption5);
        }

    }//end PrecisionParameterDataController
}//end namespace BraveNor.LIMS.DAL.BusinessLogic
