/*
 * Maps get, insert, update, delete and search calls for SQCChartType records, keyed by int ids,
 * onto one static repository that every instance of the controller shares. The list-based calls
 * loop in list order with one repository call per element, so an exception leaves the earlier
 * elements already processed. ProcessManySQCChartTypeXML builds one XML document from the whole
 * list and sends it in a single repository call, returning the repository's list. Search reads
 * fixed positions of a WCFSearchParameter and forwards them to the repository search.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SQCChartTypeDataController : IDALDataController<SQCChartType>
    {
        /// <summary>
        /// Static, so one repository is shared by every controller instance; the constructor
        /// argument is passed through as given.
        /// </summary>
        private static SQCChartTypeRepository repository = new SQCChartTypeRepository("Oblavan");

        /// <summary>
        /// GetOne SQCChartType.
        /// </summary> 
        public SQCChartType GetOne(int iD)
        {
            return repository.GetSQCChartTypeBySQCChartTypeID(iD);
        }

        /// <summary>
        /// GetMany SQCChartType.
        /// </summary> 
        public List<SQCChartType> GetMany(List<int> iD)
        {
            // Only a null list is refused; an empty list returns an empty result with no lookups.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SQCChartType.GetMany.");
            }
            List<SQCChartType> objects = new List<SQCChartType>();
            // Looks up one id per pass in input order, so result order follows iD and duplicate
            // ids appear twice.
            foreach (int id in iD)
            {
		objects.Add (repository.GetSQCChartTypeBySQCChartTypeID(id));
            }
            return objects;
        }

        /// <summary>
        /// GetAll SQCChartType.
        /// </summary> 
        public List<SQCChartType> GetAll()
        {
            return repository.GetAllFromSQCChartType();
        }

        /// <summary>
        /// Add SQCChartType.
        /// </summary> 
        public SQCChartType InsertOne(SQCChartType domainObject)
        {
		repository.Add(domainObject);
            // Returns the instance given to repository.Add, so changes made there are visible to
            // the caller.
            return domainObject;
        }

        /// <summary>
        /// Add SQCChartTypes.
        /// </summary> 
        public List<SQCChartType> InsertMany(List<SQCChartType> domainObject)
        {
            // Holds the same references as the input, in order, appended only after each Add
            // succeeds.
            List<SQCChartType> objects = new List<SQCChartType>();
            foreach (SQCChartType item in domainObject)
            {
                repository.Add(item);
                objects.Add(item);
            }
            return objects;
        }

        /// <summary>
        /// Update SQCChartType.
        /// </summary> 
        public void UpdateOne(SQCChartType domainObject)
        {
                repository.Save(domainObject);
        }

        /// <summary>
        /// Update many SQCChartType.
        /// </summary> 
        public void UpdateMany(List<SQCChartType> domainObject)
        {
            // Saves one item per call; an exception stops the loop after the earlier saves.
            foreach (SQCChartType item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete SQCChartType.
        /// </summary> 
        public void DeleteOne(SQCChartType domainObject)
        {
            // Only SQCChartTypeID is used for deletion.
            repository.Remove(domainObject.SQCChartTypeID);
        }


        /// <summary>
        /// Delete SQCChartTypes.
        /// </summary> 
        public void DeleteMany(List<SQCChartType> domainObject)
        {
            foreach (SQCChartType item in domainObject)
            {
                repository.Remove(item.SQCChartTypeID);
            }
        }

        /// <summary>
        /// ProcessManySQCChartTypeXML
        /// </summary>  
        public List<SQCChartType> ProcessManySQCChartTypeXML(List<SQCChartType> items)
        {
            // With no newline after the root tag, the first record's tag begins on the same line
            // as it.
            StringBuilder xml = new StringBuilder("<SQCChartTypes>");
            foreach (SQCChartType item in items)
            {
                xml.AppendLine("<SQCChartType>");
                // The id is written with no HasValue check. Nullable fields below write an empty
                // element when unset, so every record carries the same elements in order.
                xml.AppendLine("<" + "SQCChartTypeID" + ">" + item.SQCChartTypeID.ToString() + "</" + "SQCChartTypeID" + ">");
                // Text fields pass through Global.ReplaceSepciaCharacterXML; numeric and date
                // values are concatenated directly.
                xml.AppendLine("<" + "Name" + ">" + Global.ReplaceSepciaCharacterXML(item.Name) + "</" + "Name" + ">");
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
                    // This format uses a 12-hour clock with AM/PM: 14:05 becomes "02:05:00 PM". The
                    // designator text comes from the invariant culture.
                    xml.AppendLine("<" + "CreatedOn" + ">" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</" + "CreatedOn" + ">");
                }
                xml.AppendLine("<" + "CreatedBy" + ">" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</" + "CreatedBy" + ">");
                if (!item.LastUpdatedOn.HasValue)
                {
                    xml.AppendLine("<" + "LastUpdatedOn" + ">" + "</" + "LastUpdatedOn" + ">");
                }
                else
                {
                    // Uses the same 12-hour "hh ... tt" pattern as CreatedOn, so both timestamps
                    // share one text form.
                    xml.AppendLine("<" + "LastUpdatedOn" + ">" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</" + "LastUpdatedOn" + ">");
                }
                xml.AppendLine("<" + "LastUpdatedBy" + ">" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</" + "LastUpdatedBy" + ">");
                // IsNullOrEmpty treats null and "" alike, giving an empty element without calling
                // the replacement helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xml.AppendLine("<" + "ActionRequired" + ">" + "</" + "ActionRequired" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "ActionRequired" + ">" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</" + "ActionRequired" + ">");
                }
                xml.AppendLine("</SQCChartType>");
            }
            xml.AppendLine("</SQCChartTypes>");
            // The result is the repository's list, not the items passed in.
            return repository.ProcessManySQCChartTypeXML(xml.ToString());
	} 

        /// <summary>
        /// Search SQCChartType.
        /// </summary> 
        public List<SQCChartType> Search(WCFSearchParameter domainObject)
        {		
              // Slots are positional: SearchInts 0 to 4 hold the id, op, field, sort and
              // direction, and SearchStrings 0 and 1 hold the name text and user name. Reading an
              // index past the end of either array throws.
              int? SQCChartTypeID = domainObject.SearchInts[0];
              int? SearchOp = domainObject.SearchInts[1];
              int? SearchField = domainObject.SearchInts[2];
              int? SortBy = domainObject.SearchInts[3];
              int? Direction = domainObject.SearchInts[4];
              string Name = domainObject.SearchStrings[0];
              string UserName = domainObject.SearchStrings[1];
              // SearchField is folded into the StringOp result with Name and is not passed on
              // separately.
              return repository.GetSQCChartTypeSearch( SQCChartTypeID, SearchHelper.StringOp(SearchField,  Name ), SearchOp, SortBy, Direction,UserName);
        }
    }
}
