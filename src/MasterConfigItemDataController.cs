/*
 * Routes master configuration item operations to one static MasterConfigItemRepository, with
 * 64-bit ids as required by IDALDataBigIntController. Single-item calls forward directly, and list
 * calls loop over them in input order, with no batching or rollback of their own.
 * ProcessManyMasterConfigItemXML serialises a list into one XML string for a single repository
 * call. Search unpacks a positional WCFSearchParameter, which here also uses SearchBigInts for the
 * item ID, into the repository's search arguments.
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
    /// Class to control all MasterConfigItem business logic.
    /// </summary>
    public class MasterConfigItemDataController: IDALDataBigIntController<MasterConfigItem>
    {
        #region initialisation
        /// <summary>
        /// Shared by all instances and assigned once by the static constructor below; nothing else
        /// in the class replaces it.
        /// </summary>
        private static MasterConfigItemRepository repository;
        static MasterConfigItemDataController()
        {
            // An exception here surfaces as TypeInitializationException on the first use of the
            // class and on every use after it.
            repository = new MasterConfigItemRepository("Oblavan");
        }
        #endregion
        #region GetOne
        /// <summary>
        /// Gets a single MasterConfigItem.
        /// </summary>
        /// <param name="iD">Long integer.</param>
        /// <returns>A MasterConfigItem object.</returns>
        public MasterConfigItem GetOne(long iD)
        {
            return repository.GetMasterConfigItemByMasterConfigItemID(iD);                                    
        }
        #endregion
        #region GetMany
        /// <summary>
        /// Gets many MasterConfigItems.
        /// </summary>
        /// <param name="iD">List long integers.</param>
        /// <returns>A List of MasterConfigItem objects.</returns>
        public List<MasterConfigItem> GetMany(List<long> iD)
        {
            // A null list throws a plain Exception, while an empty list returns an empty list
            // without touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for MasterConfigItem.GetMany.");
            }

            List<MasterConfigItem> masterConfigItemList = new List<MasterConfigItem>();

            // One repository call per id, with duplicates fetched again and results kept in input
            // order.
            foreach (long id in iD)
            {
                masterConfigItemList.Add(repository.GetMasterConfigItemByMasterConfigItemID(id));
            }

            return masterConfigItemList;
        }
        #endregion  
        #region GetAll
        /// <summary>
        /// Gets all MasterConfigItems.
        /// </summary>
        /// <returns>A List of MasterConfigItem objects.</returns>
        public List<MasterConfigItem> GetAll()
        {
            return repository.GetAllFromMasterConfigItem();
        }
        #endregion  
        #region InsertOne
        /// <summary>
        /// Inserts a single MasterConfigItem.
        /// </summary>
        /// <param name="domainObject">A MasterConfigItem object</param>
        /// <returns>A MasterConfigItem object.</returns>
        public MasterConfigItem InsertOne(MasterConfigItem domainObject)
        {                  
            repository.Add(domainObject);
            // The caller gets back the same instance it passed in, so any values the repository
            // writes to it during Add show up there.
            return domainObject;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Inserts many MasterConfigItems.
        /// </summary>
        /// <param name="domainObject">A list of MasterConfigItem objects.</param>
        /// <returns>A list of MasterConfigItem objects.</returns>
        public List<MasterConfigItem> InsertMany(List<MasterConfigItem> domainObject)
        {
            List<MasterConfigItem> masterConfigItemList = new List<MasterConfigItem>();            

            // A null list throws NullReferenceException here. A failing Add stops the loop after
            // earlier items have already been handed to the repository.
            foreach (MasterConfigItem masterConfigItem in domainObject)
            {                
                repository.Add(masterConfigItem);
                masterConfigItemList.Add(masterConfigItem);
            }
            
            return masterConfigItemList;
        }
        #endregion
        #region UpdateOne
        /// <summary>
        /// Updates a single MasterConfigItem.
        /// </summary>
        /// <param name="domainObject">A MasterConfigItem object.</param>
        public void UpdateOne(MasterConfigItem domainObject)
        {                                    
            repository.Save(domainObject);
        }
        #endregion
        #region UpdateMany
        /// <summary>
        /// Updates many MasterConfigItems.
        /// </summary>
        /// <param name="domainObject">A list of MasterConfigItem objects.</param>
        public void UpdateMany(List<MasterConfigItem> domainObject)
        {            
            // Each item is saved separately, and an exception leaves earlier items already saved
            // and later ones skipped.
            foreach (MasterConfigItem masterConfigItem in domainObject)
            {                
                repository.Save(masterConfigItem);
            }
        }
        #endregion
        #region DeleteOne
        /// <summary>
        /// Deletes a single MasterConfigItem.
        /// </summary>
        /// <param name="domainObject">A MasterConfigItem object.</param>
        public void DeleteOne(MasterConfigItem domainObject)
        {            
            // Delete works by MasterConfigItemID alone, so the argument only needs that property
            // set, though it must not be null.
            repository.Remove(domainObject.MasterConfigItemID);
        }
        #endregion
        #region DeleteMany
        /// <summary>
        /// Deletes many MasterConfigItems.
        /// </summary>
        /// <param name="domainObject">A list of MasterConfigItem objects.</param>
        public void DeleteMany(List<MasterConfigItem> domainObject)
        {                       
            foreach (MasterConfigItem masterConfigItem in domainObject)
            {                
                repository.Remove(masterConfigItem.MasterConfigItemID);
            }
            
        }
        #endregion        
        #region ProcessManyMasterConfigItemXML
        /// <summary>
        /// Process MasterConfigItem XML
        /// </summary>
        /// <returns>A List of MasterConfigItem objects.</returns>
        public List<MasterConfigItem> ProcessManyMasterConfigItemXML(List<MasterConfigItem> items)
        {
            // One XML document carries the whole batch, with one MasterConfigItem element per item
            // and a fixed order of children inside it.
            StringBuilder xml = new StringBuilder("<MasterConfigItems>");

            foreach (MasterConfigItem mci in items)
            {

                xml.AppendLine("<MasterConfigItem>");

                // The ID is written unconditionally. Nullable fields below fall back to an empty
                // element, so every item has the same tags.
                xml.AppendLine("<MasterConfigItemID>" + mci.MasterConfigItemID.ToString() + "</MasterConfigItemID>");
                // Each text field goes through Global.ReplaceSepciaCharacterXML before being
                // placed between its tags.
                xml.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(mci.Name) + "</Name>");
                xml.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(mci.Description) + "</Description>");
                if (mci.MasterConfigTypeID == null)
                    xml.AppendLine("<MasterConfigTypeID></MasterConfigTypeID>");
                else
                    xml.AppendLine("<MasterConfigTypeID>" + mci.MasterConfigTypeID.Value.ToString() + "</MasterConfigTypeID>");
                xml.AppendLine("<MasterConfigDataCategory>" + Global.ReplaceSepciaCharacterXML(mci.MasterConfigDataCategory) + "</MasterConfigDataCategory>");
                xml.AppendLine("<MasterConfigData>" + Global.ReplaceSepciaCharacterXML(mci.MasterConfigData) + "</MasterConfigData>");
                xml.AppendLine("<MasterConfigDataType>" + Global.ReplaceSepciaCharacterXML(mci.MasterConfigDataType) + "</MasterConfigDataType>");
                // Bool values render as "True" or "False" through ToString.
                if (mci.Active == null)
                    xml.AppendLine("<Active></Active>");
                else
                    xml.AppendLine("<Active>" + mci.Active.Value.ToString() + "</Active>");
                if (mci.Flags == null)
                    xml.AppendLine("<Flags></Flags>");
                else
                    xml.AppendLine("<Flags>" + mci.Flags.Value.ToString() + "</Flags>");
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(mci.CreatedBy) + "</CreatedBy>");
                // The invariant culture with hh and tt gives a 12-hour clock plus an AM/PM marker,
                // so 14:05:09 is written as 02:05:09 PM after the date part.
                if (mci.CreatedOn == null)
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xml.AppendLine("<CreatedOn>" + mci.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(mci.LastUpdatedBy) + "</LastUpdatedBy>");
                if (mci.LastUpdatedOn == null)
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xml.AppendLine("<LastUpdatedOn>" + mci.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                // LocationID and DivisionID are written with a plain ToString and no empty-element
                // branch.
                xml.AppendLine("<LocationID>" + mci.LocationID.ToString() + "</LocationID>");
                xml.AppendLine("<DivisionID>" + mci.DivisionID.ToString() + "</DivisionID>");
                // ActionRequired goes through ReplaceSepciaCharacterXML, like the other text
                // fields.
                if (string.IsNullOrEmpty(mci.ActionRequired))
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(mci.ActionRequired) + "</ActionRequired>");                    

                xml.AppendLine("</MasterConfigItem>");
            }
            xml.AppendLine("</MasterConfigItems>");
         
            return repository.ProcessManyMasterConfigItemXML(xml.ToString());
        }
        #endregion
        #region Search
        /// <summary>
        /// Searches the MasterConfigItem table for the SearchParameter supplied.
        /// </summary>
        /// <returns>A list of MasterConfigItem objects.</returns>
        public List<MasterConfigItem> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be a boxed bool or null, and any other type fails the unboxing
            // cast with InvalidCastException.
            bool? active = (bool?)(domainObject.SearchObjects[0]);
            // SearchInts layout: slot 0 is the type filter, slots 1 and 2 are flags and the flags
            // operator, and slots 3 to 9 are operators 1 to 7.
            int? masterConfigTypeID = (domainObject.SearchInts)[0];
            int? flags = (domainObject.SearchInts)[1];
            int? flagsOperator = (domainObject.SearchInts)[2];
            int? searchStringOp1 = (domainObject.SearchInts)[3];
            int? searchStringOp2 = (domainObject.SearchInts)[4];
            int? searchStringOp3 = (domainObject.SearchInts)[5];
            int? searchStringOp4 = (domainObject.SearchInts)[6];
            int? searchStringOp5 = (domainObject.SearchInts)[7];
            int? searchStringOp6 = (domainObject.SearchInts)[8];
            int? searchStringOp7 = (domainObject.SearchInts)[9];
            // The string slots are not read in declaration order. Slot 0 is name, 1 is data, 2 is
            // category, 3 is data type, 4 is description and 5 is the sort, so moving a line here
            // changes nothing, but changing an index does.
            string description = (domainObject.SearchStrings)[4];
            string masterConfigData = (domainObject.SearchStrings)[1];
            string masterConfigDataType = (domainObject.SearchStrings)[3];
            string masterConfigDataCategory = (domainObject.SearchStrings)[2];
            string name = (domainObject.SearchStrings)[0];
            string sortParameter = (domainObject.SearchStrings)[5];
            // The item ID filter comes from SearchBigInts, not SearchInts, because the key is a
            // long.
            long? masterConfigItemID = (domainObject.SearchBigInts)[0];

            // Operators 1 to 5 pair with name, data, category, data type and description through
            // SearchHelper.StringOp, and 6 and 7 go on as bare ints. flagsOperator is narrowed to
            // short?, with null staying null.
            return repository.GetMasterConfigItemSearch(masterConfigItemID,SearchHelper.StringOp(searchStringOp1, name),SearchHelper.StringOp(searchStringOp2, masterConfigData),masterConfigTypeID,SearchHelper.StringOp(searchStringOp3, masterConfigDataCategory),SearchHelper.StringOp(searchStringOp4, masterConfigDataType),SearchHelper.StringOp(searchStringOp5, description),active,flags,flagsOperator.HasValue ? (short?)flagsOperator.Value : null,searchStringOp6,searchStringOp7,sortParameter);
        }
        #endregion
    }
}
