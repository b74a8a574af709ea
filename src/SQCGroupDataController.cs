/*
 * Passes SQCGroup records, whose keys are long rather than int, between callers and a static
 * repository shared by all instances. Reads, inserts, updates and deletes either go straight to
 * the repository or loop with one repository call per item. ProcessManySQCGroupXML writes a list
 * of groups as one XML document, with Sequence, Active, location and division fields, and lets the
 * repository process it in one call. Search draws its criteria from four positional collections of
 * a WCFSearchParameter, including a boolean object slot and a long primary key, and passes them on
 * with a result limit.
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
    /// Implements the long-key controller interface, so GetOne and GetMany take long ids.
    /// </summary>
    public class SQCGroupDataController : IDALDataBigIntController<SQCGroup>
    {
        
        private static SQCGroupRepository repository;

        static SQCGroupDataController()
        {
            repository = new SQCGroupRepository("Oblavan");
        }

        public SQCGroup GetOne(long iD)
        {
            
            return repository.GetSQCGroupBySQCGroupID(iD);
        }

        /// <summary>
        /// A null list throws. Otherwise each long id is fetched with its own repository call and
        /// added in input order, with duplicates repeated and an empty list giving an empty result.
        /// </summary>
        public List<SQCGroup> GetMany(List<long> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SQCGroup.GetMany.");
            }
            List<SQCGroup> results = new List<SQCGroup>();

            foreach (var item in iD)
            {
                results.Add(repository.GetSQCGroupBySQCGroupID(item));
            }

            return results;
        }

        public List<SQCGroup> GetAll()
        {
            return repository.GetAllFromSQCGroup();
        }

        /// <summary>
        /// Returns the same reference after Add, so any change Add makes to the object shows
        /// through the return value.
        /// </summary>
        public SQCGroup InsertOne(SQCGroup domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// No null check and no rollback. A throwing Add leaves the earlier items already passed to
        /// the repository, and the method then returns nothing.
        /// </summary>
        public List<SQCGroup> InsertMany(List<SQCGroup> domainObject)
        {
            List<SQCGroup> results = new List<SQCGroup>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                results.Add(item);
            }

            return results;
        }

        public void UpdateOne(SQCGroup domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SQCGroup> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Deletion is by SQCGroupID alone, so the other property values of the object are ignored.
        /// </summary>
        public void DeleteOne(SQCGroup domainObject)
        {
            repository.Remove(domainObject.SQCGroupID);
        }

        /// <summary>
        /// Removes items in list order. A null entry throws when its ID is read, after the earlier
        /// entries have been removed.
        /// </summary>
        public void DeleteMany(List<SQCGroup> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.SQCGroupID);
            }
        }

        public List<SQCGroup> ProcessManySQCGroupXML(List<SQCGroup> items)
        {
            // The root tag is written without a line break, so the first record's tag follows on
            // the same line. An empty list gives only the opening and closing root tags.
            StringBuilder xmlString = new StringBuilder("<SQCGroups>");
            foreach (var item in items)
            {
                xmlString.AppendLine("<SQCGroup>");
                xmlString.AppendLine("<SQCGroupID>" + item.SQCGroupID.ToString() + "</SQCGroupID>");
                xmlString.AppendLine("<GroupName>" + Global.ReplaceSepciaCharacterXML(item.GroupName) + "</GroupName>");
                if (item.GroupTypeID == null)
                    xmlString.AppendLine("<GroupTypeID></GroupTypeID>");
                else
                    xmlString.AppendLine("<GroupTypeID>" + item.GroupTypeID.Value.ToString() + "</GroupTypeID>");
                // BelongsTo and RecordID are strings and go through
                // Global.ReplaceSepciaCharacterXML, unlike the numeric fields around them.
                xmlString.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                xmlString.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
                if (item.Sequence == null)
                    xmlString.AppendLine("<Sequence></Sequence>");
                else
                    xmlString.AppendLine("<Sequence>" + item.Sequence.Value.ToString() + "</Sequence>");
                if (item.LocationID == null)
                    xmlString.AppendLine("<LocationID></LocationID>");
                else
                    xmlString.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                if (item.DivisionID == null)
                    xmlString.AppendLine("<DivisionID></DivisionID>");
                else
                    xmlString.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                // Active is written with bool.ToString, giving True or False, or an empty element
                // when it is null.
                if (item.Active == null)
                    xmlString.AppendLine("<Active></Active>");
                else
                    xmlString.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                if (item.Flags == null)
                    xmlString.AppendLine("<Flags></Flags>");
                else
                    xmlString.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                // Dates are formatted with the invariant culture as year-month-day followed by a
                // 12-hour time and AM or PM, for example 02:05:09 PM for 14:05:09.
                if (item.CreatedOn == null)
                    xmlString.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xmlString.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                    xmlString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xmlString.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (String.IsNullOrEmpty(item.ActionRequired))
                    xmlString.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xmlString.AppendLine("</SQCGroup>");
            }
            xmlString.AppendLine("</SQCGroups>");


            

            // The repository takes the whole document in one call, and its returned list replaces
            // the input list for the caller.
            return repository.ProcessManySQCGroupXML(xmlString.ToString());
        }

        public List<SQCGroup> Search(WCFSearchParameter domainObject)
        {
			// Unboxes SearchObjects[0] to bool?. Null stays null, a boxed bool gives its value,
			// and a boxed value of any other type throws InvalidCastException.
			bool? active   = (bool?)domainObject.SearchObjects[0];
			// SearchInts must hold at least 10 entries and SearchStrings at least 4. Index 0 here
			// is the group type, not an id, because the key comes from SearchBigInts.
			int? groupTypeID       = domainObject.SearchInts[0];
			int? sequence   = domainObject.SearchInts[1];
			int? locationID   = domainObject.SearchInts[2];
			int? divisionID   = domainObject.SearchInts[3];
			int? flags = domainObject.SearchInts[4];
			int? createdOnPredicate   = domainObject.SearchInts[5];
			int? lastUpdatedOnPredicate = domainObject.SearchInts[6];
			int? lastOperation   = domainObject.SearchInts[7];
			int? actionFlag     = domainObject.SearchInts[8];
			// Read from the last SearchInts position and handed to the repository as the result
			// limit, with no check here.
			int? limit         = domainObject.SearchInts[9];
      
			string groupName   = domainObject.SearchStrings[0];
			string belongsTo   = domainObject.SearchStrings[1];
			string recordID = domainObject.SearchStrings[2];
			string actionRequired = domainObject.SearchStrings[3];

            // The primary key is long, so it comes from SearchBigInts rather than SearchInts.
            long? primaryKey = domainObject.SearchBigInts[0];

            // SearchInts[5], [6] and [7] are the operators that SearchHelper.StringOp pairs with
            // groupName, belongsTo and recordID. actionFlag, limit and actionRequired go through
            // unchanged. divisionID is narrowed with (short?), which keeps null and, in an
            // unchecked context, wraps values outside the short range, for example 70000 to 4464.
            return repository.GetSQCGroupSearch(primaryKey,SearchHelper.StringOp(createdOnPredicate,groupName),groupTypeID,SearchHelper.StringOp(lastUpdatedOnPredicate, belongsTo),SearchHelper.StringOp(lastOperation, recordID),sequence,locationID,(short?)divisionID,active,flags,actionFlag,limit,actionRequired);
        }



	}
}
