/*
 * Wraps one shared repository for SQCWorksheetSchedule records behind the long-keyed controller
 * contract. Reads, inserts, updates and deletes, single or batched, pass through to the
 * repository. The batch forms make one call per item, in list order.
 * ProcessManySQCWorksheetScheduleXML turns a whole list into one XML string for a single
 * repository call and returns the list the repository builds from it. Search maps fixed slots of a
 * WCFSearchParameter onto the repository's search arguments.
 */
using System;
using System.Text;
using System.Globalization;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Keyed by long IDs through IDALDataBigIntController; no instance holds state of its own.
    /// </summary>
    public class SQCWorksheetScheduleDataController : IDALDataBigIntController<SQCWorksheetSchedule>
    {
        #region Private Class Members
        /// <summary>
        /// Every method reads this field, and none reassigns it.
        /// </summary>
        private static SQCWorksheetScheduleRepository repository;
        #endregion
     
        #region Constructor
		/// <summary>
		/// Runs once per AppDomain, so every instance and thread uses the same repository built
		/// with the "Oblavan" argument.
		/// </summary>
		static SQCWorksheetScheduleDataController()
		{
			repository = new SQCWorksheetScheduleRepository("Oblavan");
		}
        #endregion
        
        #region CRUD

        /// <summary>
        /// Gets a SQCWorksheetSchedule by SQCWorksheetScheduleID
        /// </summary>
        /// <param name="iD">*SQCWorksheetScheduleID</param>
        /// <returns><see cref="SQCWorksheetSchedule"/></returns>
        public SQCWorksheetSchedule GetOne(long iD) {
            // Delegates directly; the repository decides the result for an ID that does not exist.
            return repository.GetSQCWorksheetScheduleBySQCWorksheetScheduleID(iD);
        }

        /// <summary>
        /// Gets multiple SQCWorksheetSchedule by multiple SQCWorksheetScheduleID
        /// </summary>
        /// <param name="iD">List of *SQCWorksheetScheduleID.</param>
        /// <returns><see cref="List{SQCWorksheetSchedule}"/></returns>
        public List<SQCWorksheetSchedule> GetMany(List<long> iD) {
            // Only a null list is rejected. An empty list yields an empty result with no
            // repository calls.
            if (iD == null){
                throw new Exception("You must supply an id for SQCWorksheetSchedule.GetMany.");
            }

            List<SQCWorksheetSchedule> results = new List<SQCWorksheetSchedule>();

            // Makes one lookup per ID in order, so the results are index-aligned with the IDs. A
            // duplicate ID produces a duplicate entry; for example, [2, 2] makes two lookups.
            foreach (long vITID in iD){
                results.Add(repository.GetSQCWorksheetScheduleBySQCWorksheetScheduleID(vITID));
            }

		    return results;
        }

        /// <summary>
        /// Gets all SQCWorksheetSchedule.
        /// </summary>
        /// <returns><see cref="List{SQCWorksheetSchedule}"/></returns>
        public List<SQCWorksheetSchedule> GetAll() {
            return repository.GetAllFromSQCWorksheetSchedule();
        }

        /// <summary>
        /// Inserts a SQCWorksheetSchedule.
        /// </summary>
        /// <returns><see cref="SQCWorksheetSchedule"/></returns>
        public SQCWorksheetSchedule InsertOne(SQCWorksheetSchedule domainObject) {
            // Hands back the same instance given to Add, not a copy read from storage.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts multiple SQCWorksheetSchedule.
        /// </summary>
        /// <param name="domainObject">List of <see cref="SQCWorksheetSchedule"/></param>
        /// <returns><see cref="List{SQCWorksheetSchedule}"/></returns>
        public List<SQCWorksheetSchedule> InsertMany(List<SQCWorksheetSchedule> domainObject){
            List<SQCWorksheetSchedule> results = new List<SQCWorksheetSchedule>();
            // Items are added singly. If one throws, earlier ones stay added and the partial
            // results list is lost. A null list throws when the loop begins.
            foreach(SQCWorksheetSchedule currITest in domainObject){
                repository.Add(currITest);
                results.Add(currITest);
            }

            return results;
        }

        /// <summary>
        /// Updates a SQCWorksheetSchedule.
        /// </summary>
        /// <param name="domainObject"><see cref="SQCWorksheetSchedule"/></param>
        public void UpdateOne(SQCWorksheetSchedule domainObject) {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates multiple SQCWorksheetSchedule.
        /// </summary>
        /// <param name="domainObject">List of <see cref="SQCWorksheetSchedule"/></param>
        public void UpdateMany(List<SQCWorksheetSchedule> domainObject) {
            // Saves each item separately in list order; a failure leaves earlier saves applied and
            // skips the rest.
            foreach(SQCWorksheetSchedule currITest in domainObject){
                repository.Save(currITest);
            }
        }

        /// <summary>
        /// Deletes a SQCWorksheetSchedule.
        /// </summary>
        /// <param name="domainObject"><see cref="SQCWorksheetSchedule"/></param>
        public void DeleteOne(SQCWorksheetSchedule domainObject) {
            // Only SQCWorksheetScheduleID is read, so a null object throws before the repository
            // call.
            repository.Remove(domainObject.SQCWorksheetScheduleID);
        }

        /// <summary>
        /// Deletes multiple SQCWorksheetSchedule.
        /// </summary>
        /// <param name="domainObject">List of <see cref="SQCWorksheetSchedule"/></param>
        public void DeleteMany(List<SQCWorksheetSchedule> domainObject) {
            // Removes by ID one at a time and stops at the first failure.
            foreach(SQCWorksheetSchedule currITest in domainObject){
                repository.Remove(currITest.SQCWorksheetScheduleID);
            }
        }

        /// <summary>
        /// Serialises the list into one XML document and makes a single repository call. Unset
        /// nullable values become empty elements, and Name, Description and the user fields pass
        /// through Global.ReplaceSepciaCharacterXML. An empty list still sends the wrapper element
        /// with no children.
        /// </summary>
        public List<SQCWorksheetSchedule> ProcessManySQCWorksheetScheduleXML(List<SQCWorksheetSchedule> items){

            // define XML string
            StringBuilder xmlString = new StringBuilder(@"<SQCWorksheetSchedules>");

            // The root tag was seeded without a line break, so the first item tag shares its line;
            // this is only whitespace in the XML.
            foreach(SQCWorksheetSchedule currSQCWorksheetSchedule in items){
                xmlString.AppendLine("<SQCWorksheetSchedule>");
                // The row ID is written without a HasValue check and appears on every item.
                xmlString.AppendLine("<SQCWorksheetScheduleID>" + currSQCWorksheetSchedule.SQCWorksheetScheduleID.ToString() + "</SQCWorksheetScheduleID>");
                xmlString.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(currSQCWorksheetSchedule.Name) + "</Name>");
                xmlString.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(currSQCWorksheetSchedule.Description) + "</Description>");
                if (!currSQCWorksheetSchedule.Active.HasValue) {
                    xmlString.AppendLine("<Active></Active>");
                } else {
                    // bool.ToString writes True or False, for example <Active>False</Active>.
                    xmlString.AppendLine("<Active>" + currSQCWorksheetSchedule.Active.Value.ToString() + "</Active>");
                }
                if (!currSQCWorksheetSchedule.Flags.HasValue) {
                    xmlString.AppendLine("<Flags></Flags>");
                } else {
                    xmlString.AppendLine("<Flags>" + currSQCWorksheetSchedule.Flags.Value.ToString() + "</Flags>");
                }
                if (!currSQCWorksheetSchedule.LocationID.HasValue) {
                    xmlString.AppendLine("<LocationID></LocationID>");
                } else {
                    xmlString.AppendLine("<LocationID>" + currSQCWorksheetSchedule.LocationID.Value.ToString() + "</LocationID>");
                }
                if (!currSQCWorksheetSchedule.DivisionID.HasValue) {
                    xmlString.AppendLine("<DivisionID></DivisionID>");
                } else {
                    xmlString.AppendLine("<DivisionID>" + currSQCWorksheetSchedule.DivisionID.Value.ToString() + "</DivisionID>");
                }
                // Element order is fixed by these calls, and here each user field is written
                // before its matching date.
                xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(currSQCWorksheetSchedule.CreatedBy) + "</CreatedBy>");
                if (!currSQCWorksheetSchedule.CreatedOn.HasValue) {
                    xmlString.AppendLine("<CreatedOn></CreatedOn>");
                } else {
                    // 12-hour "hh" with "tt": 14:05:09 becomes "02:05:09 PM", with the AM/PM text
                    // taken from the invariant culture.
                    xmlString.AppendLine("<CreatedOn>" + currSQCWorksheetSchedule.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(currSQCWorksheetSchedule.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!currSQCWorksheetSchedule.LastUpdatedOn.HasValue) {
                    xmlString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                } else {
                    xmlString.AppendLine("<LastUpdatedOn>" + currSQCWorksheetSchedule.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                // ActionRequired gets the special-character replacement applied to Name,
                // Description and the user fields.
                if (string.IsNullOrEmpty(currSQCWorksheetSchedule.ActionRequired)){
                    // Null and empty ActionRequired both give an empty element. Other string
                    // fields reach the helper even when they are null.
                    xmlString.AppendLine("<ActionRequired></ActionRequired>");
                } else {
                    xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(currSQCWorksheetSchedule.ActionRequired) + "</ActionRequired>");
                }

                xmlString.AppendLine("</SQCWorksheetSchedule>");
            }

            xmlString.AppendLine("</SQCWorksheetSchedules>");

            // The repository receives only the XML text, so the list it returns is a different
            // list object from the items passed in.
            return repository.ProcessManySQCWorksheetScheduleXML(xmlString.ToString());
        }

        /// <summary>
        /// Reads filters from fixed slots whose numbers do not follow field order: Flags' type is
        /// SearchInts[0] and DivisionID is SearchInts[1]. A caller must fill exactly these
        /// positions.
        /// </summary>
        public List<SQCWorksheetSchedule> Search(WCFSearchParameter domainObject){
            // A null slot gives a null filter, and a slot holding anything other than a boxed bool
            // throws InvalidCastException.
            bool? xActive = (bool?)domainObject.SearchObjects[0];
            int? iDescriptionType = domainObject.SearchInts[2];
            int? iDivisionID = domainObject.SearchInts[1];
            int? iFlagsType = domainObject.SearchInts[0];
            int? iLocationID = domainObject.SearchInts[4];
            int? iNameType = domainObject.SearchInts[3];
            int? iCreatedByType = domainObject.SearchInts[5];
            string sDescription = domainObject.SearchStrings[0];
            string sName = domainObject.SearchStrings[1];
            string sCreatedBy = domainObject.SearchStrings[2];
            // Only one ID value is read from SearchBigInts, with no start and end pair.
            long? iSQCWorksheetScheduleID = domainObject.SearchBigInts[0];

            // Description and Name are paired with their type numbers through
            // SearchHelper.StringOp, while CreatedBy's type and text are passed as two separate
            // arguments. iDivisionID is narrowed from int? to short?, so null stays null and
            // values from -32768 to 32767 keep their value.
            return repository.GetSQCWorksheetScheduleSearch(iSQCWorksheetScheduleID, SearchHelper.StringOp(iDescriptionType, sDescription), SearchHelper.StringOp(iNameType, sName), xActive, iFlagsType, (short?)iDivisionID, iLocationID, iCreatedByType, sCreatedBy);
        }     
        #endregion
    }
}
