/*
 * Wraps one shared repository for SQCGroupDetail records and exposes it through the long-keyed
 * IDALDataBigIntController operations. Single and batch reads, inserts, updates and deletes pass
 * straight through to the repository. The batch forms make one repository call per item, in list
 * order, with no grouping. ProcessManySQCGroupDetailXML instead turns a whole list into one XML
 * string, makes a single repository call and returns the list the repository builds from it.
 * Search unpacks fixed slots of a WCFSearchParameter into named filters and forwards them to the
 * repository's search method.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Implements the long-keyed controller contract for SQCGroupDetail. It holds no per-instance
    /// state, so any instance behaves the same as any other.
    /// </summary>
    public class SQCGroupDetailDataController : IDALDataBigIntController<SQCGroupDetail>
    {
        #region Private Class Members
        /// <summary>
        /// Every method below reads this one field, and none of them reassigns it.
        /// </summary>
        private static SQCGroupDetailRepository repository;
        #endregion
     
        #region Constructor
		/// <summary>
		/// Runs once per AppDomain, so every instance and thread uses the same repository built
		/// with the "Oblavan" argument.
		/// </summary>
		static SQCGroupDetailDataController()
		{
			repository = new SQCGroupDetailRepository("Oblavan");
		}
        #endregion
        
        #region CRUD

        /// <summary>
        /// Gets a SQCGroupDetail by SQCGroupDetailID
        /// </summary>
        /// <param name="iD">*SQCGroupDetailID</param>
        /// <returns><see cref="SQCGroupDetail"/></returns>
        public SQCGroupDetail GetOne(long iD) {
            // The result comes straight from the repository lookup; the repository decides what a
            // missing ID yields.
            return repository.GetSQCGroupDetailBySQCGroupDetailID(iD);
        }

        /// <summary>
        /// Gets multiple SQCGroupDetail by multiple SQCGroupDetailID
        /// </summary>
        /// <param name="iD">List of *SQCGroupDetailID.</param>
        /// <returns><see cref="List{SQCGroupDetail}"/></returns>
        public List<SQCGroupDetail> GetMany(List<long> iD) {
            // Only a null list is rejected here. An empty list passes and returns an empty list
            // without touching the repository.
            if (iD == null){
                throw new Exception("You must supply an id for SQCGroupDetail.GetMany.");
            }

            List<SQCGroupDetail> results = new List<SQCGroupDetail>();

            // Makes one lookup per ID in input order, so results line up index for index with the
            // IDs. A repeated ID gives a repeated entry; for example, [5, 5, 9] makes three
            // lookups and returns a three-item list.
            foreach (long vITID in iD){
                results.Add(repository.GetSQCGroupDetailBySQCGroupDetailID(vITID));
            }

		    return results;
        }

        /// <summary>
        /// Gets all SQCGroupDetail.
        /// </summary>
        /// <returns><see cref="List{SQCGroupDetail}"/></returns>
        public List<SQCGroupDetail> GetAll() {
            return repository.GetAllFromSQCGroupDetail();
        }

        /// <summary>
        /// Inserts a SQCGroupDetail.
        /// </summary>
        /// <returns><see cref="SQCGroupDetail"/></returns>
        public SQCGroupDetail InsertOne(SQCGroupDetail domainObject) {
            // Returns the same reference that was passed to Add rather than re-reading it from
            // storage, so it reflects only what Add changed on that instance.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts multiple SQCGroupDetail.
        /// </summary>
        /// <param name="domainObject">List of <see cref="SQCGroupDetail"/></param>
        /// <returns><see cref="List{SQCGroupDetail}"/></returns>
        public List<SQCGroupDetail> InsertMany(List<SQCGroupDetail> domainObject){
            List<SQCGroupDetail> results = new List<SQCGroupDetail>();
            // Items are added one at a time. If an Add throws part way through, earlier items stay
            // added and the partial results list is lost with the exception. A null list throws as
            // soon as the loop starts.
            foreach(SQCGroupDetail currITest in domainObject){
                repository.Add(currITest);
                results.Add(currITest);
            }

            return results;
        }

        /// <summary>
        /// Updates a SQCGroupDetail.
        /// </summary>
        /// <param name="domainObject"><see cref="SQCGroupDetail"/></param>
        public void UpdateOne(SQCGroupDetail domainObject) {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates multiple SQCGroupDetail.
        /// </summary>
        /// <param name="domainObject">List of <see cref="SQCGroupDetail"/></param>
        public void UpdateMany(List<SQCGroupDetail> domainObject) {
            // Each item is saved on its own, in list order. If a Save throws, items before it stay
            // saved and later ones are not attempted.
            foreach(SQCGroupDetail currITest in domainObject){
                repository.Save(currITest);
            }
        }

        /// <summary>
        /// Deletes a SQCGroupDetail.
        /// </summary>
        /// <param name="domainObject"><see cref="SQCGroupDetail"/></param>
        public void DeleteOne(SQCGroupDetail domainObject) {
            // Only the ID is read from the object, so its other fields need not be filled in. A
            // null object throws before the repository is called.
            repository.Remove(domainObject.SQCGroupDetailID);
        }

        /// <summary>
        /// Deletes multiple SQCGroupDetail.
        /// </summary>
        /// <param name="domainObject">List of <see cref="SQCGroupDetail"/></param>
        public void DeleteMany(List<SQCGroupDetail> domainObject) {
            // Removes by ID one item at a time; a failure stops the loop with earlier removals
            // already applied.
            foreach(SQCGroupDetail currITest in domainObject){
                repository.Remove(currITest.SQCGroupDetailID);
            }
        }

        /// <summary>
        /// Builds one XML document for the whole list and makes a single repository call, unlike
        /// the per-item batch methods above. Each item becomes a SQCGroupDetail element whose
        /// children come in the fixed order of the calls below. Unset nullable values become empty
        /// elements, and text values go through Global.ReplaceSepciaCharacterXML before being
        /// embedded. An empty list still sends the wrapper element with no children.
        /// </summary>
        public List<SQCGroupDetail> ProcessManySQCGroupDetailXML(List<SQCGroupDetail> items){

            // define XML string
            StringBuilder xmlString = new StringBuilder(@"<SQCGroupDetails>");

            // The root opening tag was seeded without a line break, so the first item tag follows
            // it on the same line; XML treats that whitespace as insignificant.
            foreach(SQCGroupDetail currSQCGroupDetail in items){
                xmlString.AppendLine("<SQCGroupDetail>");
                // Both IDs are written without a HasValue check, so every item carries them as
                // they stand on the object.
                xmlString.AppendLine("<SQCGroupDetailID>" + currSQCGroupDetail.SQCGroupDetailID.ToString() + "</SQCGroupDetailID>");
                xmlString.AppendLine("<SQCGroupID>" + currSQCGroupDetail.SQCGroupID.ToString() + "</SQCGroupID>");
                xmlString.AppendLine("<SQCFunction>" + Global.ReplaceSepciaCharacterXML(currSQCGroupDetail.SQCFunction) + "</SQCFunction>");
                // An unset Sequence is written as an empty element rather than left out, so every
                // item has the same set of child elements.
                if (!currSQCGroupDetail.Sequence.HasValue) {
                    xmlString.AppendLine("<Sequence></Sequence>");
                } else {
                    xmlString.AppendLine("<Sequence>" + currSQCGroupDetail.Sequence.Value.ToString() + "</Sequence>");
                }
                xmlString.AppendLine("<PrimaryBelongsTo>" + Global.ReplaceSepciaCharacterXML(currSQCGroupDetail.PrimaryBelongsTo) + "</PrimaryBelongsTo>");
                xmlString.AppendLine("<PrimaryRecordID>" + Global.ReplaceSepciaCharacterXML(currSQCGroupDetail.PrimaryRecordID) + "</PrimaryRecordID>");
                xmlString.AppendLine("<SecondaryBelongTo>" + Global.ReplaceSepciaCharacterXML(currSQCGroupDetail.SecondaryBelongTo) + "</SecondaryBelongTo>");
                xmlString.AppendLine("<SecondaryRecordID>" + Global.ReplaceSepciaCharacterXML(currSQCGroupDetail.SecondaryRecordID) + "</SecondaryRecordID>");
                xmlString.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(currSQCGroupDetail.Description) + "</Description>");
                if (!currSQCGroupDetail.Active.HasValue) {
                    xmlString.AppendLine("<Active></Active>");
                } else {
                    // bool.ToString writes True or False with a capital first letter; for example,
                    // an active row gives <Active>True</Active>.
                    xmlString.AppendLine("<Active>" + currSQCGroupDetail.Active.Value.ToString() + "</Active>");
                }
                if (!currSQCGroupDetail.Flags.HasValue) {
                    xmlString.AppendLine("<Flags></Flags>");
                } else {
                    xmlString.AppendLine("<Flags>" + currSQCGroupDetail.Flags.Value.ToString() + "</Flags>");
                }
                if (!currSQCGroupDetail.CreatedOn.HasValue) {
                    xmlString.AppendLine("<CreatedOn></CreatedOn>");
                } else {
                    // Format "hh" is a 12-hour clock with "tt" for AM/PM; for example 14:05:09 on 3
                    // March 2021 becomes "2021-03-03 02:05:09 PM". "tt" follows the invariant
                    // culture.
                    xmlString.AppendLine("<CreatedOn>" + currSQCGroupDetail.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(currSQCGroupDetail.CreatedBy) + "</CreatedBy>");
                if (!currSQCGroupDetail.LastUpdatedOn.HasValue) {
                    xmlString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                } else {
                    xmlString.AppendLine("<LastUpdatedOn>" + currSQCGroupDetail.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(currSQCGroupDetail.LastUpdatedBy) + "</LastUpdatedBy>");
                // ActionRequired is passed through the special-character replacement like the
                // other strings.
                if (string.IsNullOrEmpty(currSQCGroupDetail.ActionRequired)){
                    // Null and empty both give an empty element here. The other string fields are
                    // handed to the replacement helper even when they are null.
                    xmlString.AppendLine("<ActionRequired></ActionRequired>");
                } else {
                    xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(currSQCGroupDetail.ActionRequired) + "</ActionRequired>");
                }

                xmlString.AppendLine("</SQCGroupDetail>");
            }

            xmlString.AppendLine("</SQCGroupDetails>");

            // The repository receives only the XML text, so the list it returns is a different
            // list object from the items passed in.
            return repository.ProcessManySQCGroupDetailXML(xmlString.ToString());
        }

        /// <summary>
        /// Reads filters from fixed array slots, and the slot numbers do not follow field order:
        /// Flags' type is SearchInts[0] and SecondaryRecordID's type is SearchInts[1]. A caller
        /// filling the parameter must use exactly these positions.
        /// </summary>
        public List<SQCGroupDetail> Search(WCFSearchParameter domainObject){
            // A null slot unboxes to a null filter. A slot holding anything other than a boxed
            // bool throws InvalidCastException.
            bool? xActive = (bool?)domainObject.SearchObjects[0];
            int? iCreatedByType = domainObject.SearchInts[2];
            int? iDescriptionType = domainObject.SearchInts[3];
            int? iFlagsType = domainObject.SearchInts[0];
            int? iLastUpdatedByType = domainObject.SearchInts[4];
            int? iPrimaryBelongsToType = domainObject.SearchInts[5];
            int? iPrimaryRecordIDType = domainObject.SearchInts[6];
            int? iSecondaryBelongToType = domainObject.SearchInts[7];
            int? iSecondaryRecordIDType = domainObject.SearchInts[1];
            int? iSequenceType = domainObject.SearchInts[8];
            int? iSQCFunctionType = domainObject.SearchInts[9];
            string sCreatedBy = domainObject.SearchStrings[0];
            string sDescription = domainObject.SearchStrings[1];
            string sLastUpdatedBy = domainObject.SearchStrings[2];
            string sPrimaryBelongsTo = domainObject.SearchStrings[3];
            string sPrimaryRecordID = domainObject.SearchStrings[4];
            string sSecondaryBelongTo = domainObject.SearchStrings[5];
            string sSecondaryRecordID = domainObject.SearchStrings[6];
            long? iSQCGroupDetailIDEnd = domainObject.SearchBigInts[1];
            long? iSQCGroupDetailIDStart = domainObject.SearchBigInts[0];

            // The string filters for CreatedBy, Description, LastUpdatedBy, PrimaryBelongsTo,
            // PrimaryRecordID and SecondaryBelongTo are each paired with their type number through
            // SearchHelper.StringOp. The Flags, SecondaryRecordID, Sequence and SQCFunction type
            // numbers go through unpaired, and sSecondaryRecordID is passed raw as the last
            // argument. The arguments follow the repository's parameter order, not the slot order.
            return repository.GetSQCGroupDetailSearch(iSQCGroupDetailIDStart, iSQCGroupDetailIDEnd, SearchHelper.StringOp(iCreatedByType, sCreatedBy), iFlagsType, SearchHelper.StringOp(iDescriptionType, sDescription), SearchHelper.StringOp(iLastUpdatedByType, sLastUpdatedBy), SearchHelper.StringOp(iPrimaryBelongsToType, sPrimaryBelongsTo), SearchHelper.StringOp(iPrimaryRecordIDType, sPrimaryRecordID), SearchHelper.StringOp(iSecondaryBelongToType, sSecondaryBelongTo), xActive, iSecondaryRecordIDType, iSequenceType, iSQCFunctionType, sSecondaryRecordID);
        }     
        #endregion
    }
}
