using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    ///  Intermediates between the :
    ///   client software         and
    ///   entities/repository code.
    ///  The DataController is
    ///  a collection of methods that
    ///  relate to a object entity.
    /// </summary>
    /// <remarks>
    ///     <para>methods names are not qualified 
    ///         but the parameter passed to them are
    /// </para>   
    ///     <para>
    ///     1. GetMany: Queries data by specified business entity ID.
    ///     </para>   
    ///     <para>
    ///     2. GetAll: Queries data from all rows from specified business entity.
    ///     </para>   
    ///     <para>
    ///     3. InsertOne: Inserts child object to database
    ///     </para>   
    ///     <para>
    ///     4. InsertMany: Inserts child object to database.
    ///     </para>   
    ///     <para>
    ///     5. UpdateOne: Updates child object to database.
    ///     </para>   
    ///     <para>
    ///     6. UpdateMany: Updates child object to database.
    ///     </para>   
    ///     <para>
    ///     7. DeleteOne: Deletes record from child table.
    ///     </para>   
    ///     <para>
    ///     8. DeleteMany: Deletes several records from child table.
    ///     </para>   
    ///     <para>
    ///     9. Search: Search with given parameters
    ///     </para>   
    /// </remarks>
    public class LabelSettingDataController : IDALDataController<LabelSetting>
    {
        #region DECLARES
        /// <summary>
        /// Static variable retained for program lifetime
        /// instructs the DataController to use <see cref="DataAccess.LabelSettingRepository" />
        /// to communicate with the necessary database.
        /// Action methods will look like : repository.[OrderAction];
        /// </summary>
        private static LabelSettingRepository repository;

        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Static constructor that instantiates <see cref="DataAccess.LabelSettingRepository" /> repository to Oblavan
        /// Constructor has no paramters as per factory
        /// pattern for creation. Constructor sets its own implmentation.
        /// </summary>
        static LabelSettingDataController()
        {
            // The static constructor builds one shared repository named "Oblavan" for every
            // instance. An exception here makes each later use of the class throw a
            // TypeInitializationException.
            repository = new LabelSettingRepository("Oblavan");
        }
        #endregion

        #region FUNCTIONS

        #region GET

        /// <summary>
        /// Get valid single value from the passed id
        /// <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="iD">ID</param>
        /// <returns>A single <see cref="BusinessEntities.LabelSetting"/></returns>
        public LabelSetting GetOne(int iD)
        {
            return repository.GetLabelSettingByLabelSettingID(iD);

        }

        /// <summary>
        /// Get multiple row values from a <see cref="List{T}"/> of ids.
        /// <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="iD">list of id's</param>
        /// <returns>A list of business entities: <see cref="List{LabelSetting}"/></returns>
        public List<LabelSetting> GetMany(List<int> iD)
        {
            // A null list throws. An empty list returns an empty list without touching the
            // repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for LabelSetting.GetMany.");
            }

            List<LabelSetting> items = new List<LabelSetting>();

            // There is one repository call per ID, in order. Duplicates are fetched again.
            foreach (int id in iD)
            {
                items.Add(repository.GetLabelSettingByLabelSettingID(id));
            }

            return items;
        }


        /// <summary>
        /// Gets the label settings whose given field matches the ids
        /// in the XML, optionally filtered further.
        /// see <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="strXMLSearchID">XML containing the ids.</param>
        /// <param name="fieldName">The field the ids are matched on.</param>
        /// <param name="locationID">Optional location filter.</param>
        /// <param name="workTypeID">Optional work type filter.</param>
        /// <param name="isActive">Optional active filter.</param>
        /// <param name="flags">Optional flags filter.</param>
        /// <returns><see cref="List{LabelSetting}"/> 
        /// the matching label settings.
        /// </returns>
        public List<LabelSetting> GetManyLabelSettingByCustomIDs(string strXMLSearchID, LabelSettingGetMany fieldName, int? locationID = null, int? workTypeID = null, bool? isActive = null, int? flags = null)
        {
            // Null and "" are both rejected before the repository is called. The XML content
            // itself is not checked here.
            if (string.IsNullOrEmpty(strXMLSearchID))
            {
                throw new Exception("You must supply an XML containing  ids for LabelSettingDataController.GetManyLabelSettingByCustomIDs.");
            }

            // The enum value is passed by its name through ToString(), so renaming a
            // LabelSettingGetMany member changes the field name the repository receives. A value
            // with no named member is sent as its number.
            return repository.GetManyLabelSettingByCustomIDs(strXMLSearchID, fieldName.ToString(),locationID,workTypeID, isActive, flags);
        }

        /// <summary>
        /// Get all rows.
        /// <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <returns>A list of business entities: <see cref="List{LabelSetting}"/></returns>
        public List<LabelSetting> GetAll()
        {
            return
                repository.GetAllFromLabelSetting();
        }

        #endregion
        #region INSERT

        /// <summary>
        /// Inserts one valid business entity into persistant storage
        /// repository.Add() runs a stored procedure and populates the
        /// business entities primary key.
        /// <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns><see cref="LabelSetting"/>Business Entity Inserted </returns>
        public LabelSetting InsertOne(LabelSetting domainObject)
        {

            repository.Add(domainObject);
            return domainObject;

        }

        /// <summary>
        /// Inserts many into persistant storage
        /// repository.Add() runs a stored procedure and populates the
        /// business entities primary key.
        /// <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="domainObject"><see cref="List{LabelSetting}"/>List of LabelSetting entities to insert</param>
        /// <returns>A list of business entities: <see cref="List{LabelSetting}"/></returns>
        public List<LabelSetting> InsertMany(List<LabelSetting> domainObject)
        {
            List<LabelSetting> ids = new List<LabelSetting>();
            foreach (LabelSetting item in domainObject)
            {
                repository.Add(item);
                ids.Add(item);
            }

            return ids;
        }

        #endregion
        #region UPDATE

        /// <summary>
        /// Updates one valid business entity in persistant storage
        /// through repository.Save().
        /// <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(LabelSetting domainObject)
        {

            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates many in persistant storage
        /// through repository.Save().
        /// <see cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="domainObject"><see cref="List{LabelSetting}"/>List of LabelSetting entities to update</param>
        public void UpdateMany(List<LabelSetting> domainObject)
        {
            foreach (LabelSetting item in domainObject)
            {
                repository.Save(item);
            }
        }

        #endregion
        #region DELETE

        /// <summary>
        /// Deletes one business entity from persistant storage
        /// through repository.Remove() by its primary key.
        /// <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="domainObject">Domain object to be deleted</param>
        public void DeleteOne(LabelSetting domainObject)
        {
            repository.Remove(domainObject.LabelSettingID);

        }

        /// <summary>
        /// Deletes multiple business entities from persistant storage
        /// through repository.Remove() by their primary keys.
        /// <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="domainObject">List of Domain objects to be deleted</param>
        public void DeleteMany(List<LabelSetting> domainObject)
        {
            foreach (LabelSetting item in domainObject)
            {
                repository.Remove(item.LabelSettingID);
            }

        }

        #endregion

        #region SEARCH

        /// <summary>
        /// Performs search on valid business entity in persistant storage.
        /// see <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="domainObject">
        /// Instance of WCFSearchParameter containing search parameters.
        /// </param>
        /// <returns><see cref="List{LabelSetting}"/> 
        /// a collection of elements based on search parameters.
        /// </returns>
        public List<LabelSetting> Search(
            WCFSearchParameter domainObject)
        {

            #region BOXING

            // Unlike the other controllers, this is a direct cast, not Convert.ToBoolean. A null
            // element stays null, so the active filter is left open. An element that is not a
            // boxed bool throws an InvalidCastException.
            bool? isActive = (bool?)(domainObject.SearchObjects[0]);
            // SearchInts must hold at least 12 entries, SearchStrings 4 and SearchDates 2. The
            // positions are the contract with the client that fills the parameter.
            int? labelSettingID = domainObject.SearchInts[0];
            int? locationID = domainObject.SearchInts[1];
            int? workTypeID = domainObject.SearchInts[2];
            int? labelTypeID = domainObject.SearchInts[3];
            int? reportTemplateID = domainObject.SearchInts[4];
            int? preservativeTypeID = domainObject.SearchInts[5];
            int? lims_ContainerTypeID = domainObject.SearchInts[6];
            int? lims_ContainerID = domainObject.SearchInts[7];
            int? samplingLocationID = domainObject.SearchInts[8];
            int? sampleID = domainObject.SearchInts[9];
            int? jobID = domainObject.SearchInts[10];
            int? flags = domainObject.SearchInts[11];
            // This string pairs with lims_ContainerID at index 7 through SearchHelper.StringOp
            // before the repository call.
            string lims_ContainerID2 = domainObject.SearchStrings[0];
            string samplingLocation = domainObject.SearchStrings[1];
            // This string pairs with sampleID through SearchHelper.StringOp. samplingLocation
            // pairs with samplingLocationID in the same way.
            string sampleIDList = domainObject.SearchStrings[2];
            string labelTitle = domainObject.SearchStrings[3];
            DateTime? fromdate = domainObject.SearchDates[0];
            DateTime? todate = domainObject.SearchDates[1];

            #endregion

            // The repository signature interleaves its arguments: the container value comes before
            // preservativeTypeID, and fromdate and todate sit around the sampling location value.
            // Match each argument by position against the repository, not against the reads above.
            // Three int/string pairs are each merged by SearchHelper.StringOp into one argument.
            return repository.GetLabelSettingSearch(labelSettingID, locationID, workTypeID, labelTypeID, reportTemplateID, SearchHelper.StringOp(lims_ContainerID, lims_ContainerID2), preservativeTypeID, isActive, lims_ContainerTypeID, fromdate, SearchHelper.StringOp(samplingLocationID, samplingLocation), todate, SearchHelper.StringOp(sampleID, sampleIDList), jobID, flags, labelTitle);
        }

        /// <summary>
        /// Gets the first label setting for the location, work type,
        /// label type and report template.
        /// see <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="locationID">The location.</param>
        /// <param name="workTypeID">The work type.</param>
        /// <param name="LabelTypeID">The label type.</param>
        /// <param name="reportTemplateID">The report template.</param>
        /// <returns>The first matching <see cref="LabelSetting"/>,
        /// or null when there is none.
        /// </returns>
        public LabelSetting GetLabelSettingForCustomLabel(int locationID, int workTypeID, int LabelTypeID, int reportTemplateID)
        {


            // Only location, work type, label type and report template are filtered. The nulls
            // leave every other filter open, including the active flag.
            List<LabelSetting> lstLabelSettings = repository.GetLabelSettingSearch(null, locationID, workTypeID, LabelTypeID, reportTemplateID, null, null, null, null, null, null, null, null, null, null, null);

            // A null or empty result both map to null, so callers only need to check for null.
            if (lstLabelSettings == null || lstLabelSettings.Count < 1)
            {
                return null;
            }            

            // When several settings match, the first one in the order the repository returns is
            // used. The rest are ignored.
            return lstLabelSettings[0];
        }

        /// <summary>
        /// Gets the label settings for the label type and report template.
        /// see <seealso cref="BusinessEntities.LabelSetting"/>
        /// </summary>
        /// <param name="labelTypeID">The label type.</param>
        /// <param name="reportTemplateID">The report template.</param>
        /// <returns><see cref="List{LabelSetting}"/> 
        /// the matching label settings.
        /// </returns>
        public List<LabelSetting> GetLabelSettingsByReportTemplateID(int labelTypeID, int reportTemplateID)
        {
            // Only label type and report template are filtered. Every other argument is null, so
            // location, work type and the active flag are not restricted.
            return repository.GetLabelSettingSearch(null, null, null, labelTypeID, reportTemplateID, null, null, null, null, null, null, null, null, null, null, null);

        }

        #endregion
        #endregion
    }
}
