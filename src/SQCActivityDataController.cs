/*
 * Maps get, insert, update, delete and search calls for SQCActivity records onto one static
 * repository that every instance of the controller shares. The list-based calls loop in list order
 * and make one repository call per element, so an exception stops the loop after the earlier
 * elements have already been passed on. ProcessManySQCActivityXML works differently: it serialises
 * the whole list into a single XML string, makes one repository call, and returns the list the
 * repository produces. Search unpacks the positional slots of a WCFSearchParameter into typed
 * arguments for the repository search.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Works with Int64 ids, in contrast to the Int16 and int ids used by the other controllers.
    /// </summary>
    public class SQCActivityDataController : IDALDataBigIntController<SQCActivity>
    {
        /// <summary>
        /// Static, so a single repository is built when the type initialises and is then shared by
        /// every controller instance; the constructor argument is passed through as given.
        /// </summary>
        private static SQCActivityRepository repository = new SQCActivityRepository("Oblavan");

        /// <summary>
        /// GetOne SQCActivity.
        /// </summary> 
        public SQCActivity GetOne(Int64 iD)
        {
            // Returns the repository lookup directly; what comes back for an unknown id is decided
            // by the repository.
            return repository.GetSQCActivityBySQCActivityID(iD);
        }

        /// <summary>
        /// GetMany SQCActivity.
        /// </summary> 
        public List<SQCActivity> GetMany(List<Int64> iD)
        {
            // Only a null list is rejected; an empty list yields an empty result without any
            // repository calls.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SQCActivity.GetMany.");
            }
            List<SQCActivity> objects = new List<SQCActivity>();
            // Looks up one id per pass in input order, so result index i matches iD[i]; a
            // duplicate id is looked up again and appears twice.
            foreach (Int64 id in iD)
            {
		objects.Add (repository.GetSQCActivityBySQCActivityID(id));
            }
            return objects;
        }

        /// <summary>
        /// GetAll SQCActivity.
        /// </summary> 
        public List<SQCActivity> GetAll()
        {
            return repository.GetAllFromSQCActivity();
        }

        /// <summary>
        /// Add SQCActivity.
        /// </summary> 
        public SQCActivity InsertOne(SQCActivity domainObject)
        {
		repository.Add(domainObject);
            // Returns the same instance that was passed in, so any change repository.Add makes to
            // the object is visible through the return value.
            return domainObject;
        }

        /// <summary>
        /// Add SQCActivitys.
        /// </summary> 
        public List<SQCActivity> InsertMany(List<SQCActivity> domainObject)
        {
            // The result holds the same references as the input, in the same order. An item is
            // appended only after its Add returns, so an exception discards this partial list.
            List<SQCActivity> objects = new List<SQCActivity>();
            foreach (SQCActivity item in domainObject)
            {
                repository.Add(item);
                objects.Add(item);
            }
            return objects;
        }

        /// <summary>
        /// Update SQCActivity.
        /// </summary> 
        public void UpdateOne(SQCActivity domainObject)
        {
                repository.Save(domainObject);
        }

        /// <summary>
        /// Update many SQCActivity.
        /// </summary> 
        public void UpdateMany(List<SQCActivity> domainObject)
        {
            // Saves one item per call; if one throws, the items before it have already been passed
            // to Save.
            foreach (SQCActivity item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete SQCActivity.
        /// </summary> 
        public void DeleteOne(SQCActivity domainObject)
        {
            // Only SQCActivityID is used to delete; the other fields of the object play no part.
            repository.Remove(domainObject.SQCActivityID);
        }


        /// <summary>
        /// Delete SQCActivitys.
        /// </summary> 
        public void DeleteMany(List<SQCActivity> domainObject)
        {
            foreach (SQCActivity item in domainObject)
            {
                repository.Remove(item.SQCActivityID);
            }
        }

        /// <summary>
        /// ProcessManySQCActivityXML
        /// </summary>  
        public List<SQCActivity> ProcessManySQCActivityXML(List<SQCActivity> items)
        {
            // The root tag comes from the constructor rather than AppendLine, so no newline
            // follows it and the first record's tag starts on the same line, e.g.
            // "<SQCActivitys><SQCActivity>".
            StringBuilder xml = new StringBuilder("<SQCActivitys>");
            foreach (SQCActivity item in items)
            {
                xml.AppendLine("<SQCActivity>");
                // The id is written with no HasValue check. Each nullable field below writes an
                // empty element instead of leaving it out, so every record carries the same
                // elements in the same order.
                xml.AppendLine("<" + "SQCActivityID" + ">" + item.SQCActivityID.ToString() + "</" + "SQCActivityID" + ">");
                if (!item.ChartSetID.HasValue)
                {
                    xml.AppendLine("<" + "ChartSetID" + ">" + "</" + "ChartSetID" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "ChartSetID" + ">" + item.ChartSetID.Value.ToString() + "</" + "ChartSetID" + ">");
                }
                if (!item.SampleID.HasValue)
                {
                    xml.AppendLine("<" + "SampleID" + ">" + "</" + "SampleID" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "SampleID" + ">" + item.SampleID.Value.ToString() + "</" + "SampleID" + ">");
                }
                // String fields pass through Global.ReplaceSepciaCharacterXML before insertion;
                // numbers and dates are concatenated directly.
                xml.AppendLine("<" + "ActivityType" + ">" + Global.ReplaceSepciaCharacterXML(item.ActivityType) + "</" + "ActivityType" + ">");
                xml.AppendLine("<" + "AlertAgent" + ">" + Global.ReplaceSepciaCharacterXML(item.AlertAgent) + "</" + "AlertAgent" + ">");
                xml.AppendLine("<" + "AlertAgentIDs" + ">" + Global.ReplaceSepciaCharacterXML(item.AlertAgentIDs) + "</" + "AlertAgentIDs" + ">");
                if (!item.Flags.HasValue)
                {
                    xml.AppendLine("<" + "Flags" + ">" + "</" + "Flags" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "Flags" + ">" + item.Flags.Value.ToString() + "</" + "Flags" + ">");
                }
                if (!item.CreatedOn.HasValue)
                {
                    xml.AppendLine("<" + "CreatedOn" + ">" + "</" + "CreatedOn" + ">");
                }
                else
                {
                    // This format uses a 12-hour clock with an AM/PM designator: 14:05 becomes
                    // "02:05:00 PM". The designator text comes from the invariant culture.
                    xml.AppendLine("<" + "CreatedOn" + ">" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</" + "CreatedOn" + ">");
                }
                xml.AppendLine("<" + "CreatedBy" + ">" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</" + "CreatedBy" + ">");
                // Unlike the other text fields, ActionRequired is tested with IsNullOrEmpty, so
                // both null and "" produce an empty element without calling the replacement
                // helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xml.AppendLine("<" + "ActionRequired" + ">" + "</" + "ActionRequired" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "ActionRequired" + ">" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</" + "ActionRequired" + ">");
                }
                xml.AppendLine("</SQCActivity>");
            }
            xml.AppendLine("</SQCActivitys>");
            // Callers should use the returned list; it comes from the repository and is not the
            // input list.
            return repository.ProcessManySQCActivityXML(xml.ToString());
	} 

        /// <summary>
        /// Search SQCActivity.
        /// </summary> 
        public List<SQCActivity> Search(WCFSearchParameter domainObject)
        {		
              // Slots are positional. SearchInts 0 to 3 hold op, field, sort and direction.
              // SearchStrings 0 and 1 hold the search text and user name. SearchBigInts 0 to 2
              // hold the three ids, and SearchDates 0 holds the date. Reading an index past the
              // end of any of these throws.
              int? SearchOp = domainObject.SearchInts[0];
              int? SearchField = domainObject.SearchInts[1];
              int? SortBy = domainObject.SearchInts[2];
              int? Direction = domainObject.SearchInts[3];
              string SearchFor1 = domainObject.SearchStrings[0];
              string UserName = domainObject.SearchStrings[1];
              Int64? SQCActivityID = domainObject.SearchBigInts[0];
              Int64? ChartSetID = domainObject.SearchBigInts[1];
              Int64? SampleID = domainObject.SearchBigInts[2];
              DateTime? SearchDate1 = domainObject.SearchDates[0];
              // SearchField and SearchFor1 are combined by SearchHelper.StringOp into one
              // argument; SearchField is not passed on separately here.
              return repository.GetSQCActivitySearch( SQCActivityID, ChartSetID, SampleID ,SearchHelper.StringOp(SearchField,  SearchFor1 ),SearchDate1,SearchOp,SortBy,Direction,UserName);
        }
    }
}
