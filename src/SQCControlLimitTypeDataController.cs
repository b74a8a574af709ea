/*
 * Maps get, insert, update, delete and search calls for SQCControlLimitType records, keyed by int
 * ids, onto one static repository that every instance of the controller shares. The list-based
 * calls make one repository call per element in list order; when an exception breaks the loop, the
 * elements before it have already been processed. ProcessManySQCControlLimitTypeXML serialises the
 * entire list into one XML string, hands it to the repository in a single call and returns the
 * repository's list. Search maps fixed WCFSearchParameter positions onto repository search
 * arguments.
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
    public class SQCControlLimitTypeDataController : IDALDataController<SQCControlLimitType>
    {
        /// <summary>
        /// Static, so one repository instance, built when the type initialises, serves every
        /// controller instance; the constructor argument is passed through as given.
        /// </summary>
        private static SQCControlLimitTypeRepository repository = new SQCControlLimitTypeRepository("Oblavan");

        /// <summary>
        /// GetOne SQCControlLimitType.
        /// </summary> 
        public SQCControlLimitType GetOne(int iD)
        {
            // Returns whatever the repository lookup yields; the result for an unknown id is
            // decided there.
            return repository.GetSQCControlLimitTypeBySQCControlLimitTypeID(iD);
        }

        /// <summary>
        /// GetMany SQCControlLimitType.
        /// </summary> 
        public List<SQCControlLimitType> GetMany(List<int> iD)
        {
            // Only a null list throws here; an empty list returns an empty result without any
            // repository calls.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SQCControlLimitType.GetMany.");
            }
            List<SQCControlLimitType> objects = new List<SQCControlLimitType>();
            // Makes one lookup per id in input order, so result index i matches iD[i] and
            // duplicates are fetched twice.
            foreach (int id in iD)
            {
		objects.Add (repository.GetSQCControlLimitTypeBySQCControlLimitTypeID(id));
            }
            return objects;
        }

        /// <summary>
        /// GetAll SQCControlLimitType.
        /// </summary> 
        public List<SQCControlLimitType> GetAll()
        {
            return repository.GetAllFromSQCControlLimitType();
        }

        /// <summary>
        /// Add SQCControlLimitType.
        /// </summary> 
        public SQCControlLimitType InsertOne(SQCControlLimitType domainObject)
        {
		repository.Add(domainObject);
            // The same instance passed to repository.Add is returned, so any change made to it
            // there reaches the caller.
            return domainObject;
        }

        /// <summary>
        /// Add SQCControlLimitTypes.
        /// </summary> 
        public List<SQCControlLimitType> InsertMany(List<SQCControlLimitType> domainObject)
        {
            // The result list shares the input references in order. If Add throws partway, this
            // list is discarded while the earlier items are already added.
            List<SQCControlLimitType> objects = new List<SQCControlLimitType>();
            foreach (SQCControlLimitType item in domainObject)
            {
                repository.Add(item);
                objects.Add(item);
            }
            return objects;
        }

        /// <summary>
        /// Update SQCControlLimitType.
        /// </summary> 
        public void UpdateOne(SQCControlLimitType domainObject)
        {
                repository.Save(domainObject);
        }

        /// <summary>
        /// Update many SQCControlLimitType.
        /// </summary> 
        public void UpdateMany(List<SQCControlLimitType> domainObject)
        {
            // Saves items one by one; an exception leaves the earlier items already passed to
            // Save.
            foreach (SQCControlLimitType item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete SQCControlLimitType.
        /// </summary> 
        public void DeleteOne(SQCControlLimitType domainObject)
        {
            // Deletion is keyed by SQCControlLimitTypeID alone.
            repository.Remove(domainObject.SQCControlLimitTypeID);
        }


        /// <summary>
        /// Delete SQCControlLimitTypes.
        /// </summary> 
        public void DeleteMany(List<SQCControlLimitType> domainObject)
        {
            foreach (SQCControlLimitType item in domainObject)
            {
                repository.Remove(item.SQCControlLimitTypeID);
            }
        }

        /// <summary>
        /// ProcessManySQCControlLimitTypeXML
        /// </summary>  
        public List<SQCControlLimitType> ProcessManySQCControlLimitTypeXML(List<SQCControlLimitType> items)
        {
            // The root tag has no newline after it, so the first record starts on the same line.
            StringBuilder xml = new StringBuilder("<SQCControlLimitTypes>");
            foreach (SQCControlLimitType item in items)
            {
                xml.AppendLine("<SQCControlLimitType>");
                // Nullable fields below write an empty element when unset instead of leaving it
                // out, so every record has an identical element layout.
                xml.AppendLine("<" + "SQCControlLimitTypeID" + ">" + item.SQCControlLimitTypeID.ToString() + "</" + "SQCControlLimitTypeID" + ">");
                // Text values go through Global.ReplaceSepciaCharacterXML before concatenation;
                // numeric and date values do not.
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
                    // Same 12-hour invariant pattern as CreatedOn, e.g. 09:30 gives "09:30:00 AM".
                    xml.AppendLine("<" + "LastUpdatedOn" + ">" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</" + "LastUpdatedOn" + ">");
                }
                xml.AppendLine("<" + "LastUpdatedBy" + ">" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</" + "LastUpdatedBy" + ">");
                // A null or "" ActionRequired both produce an empty element and skip the
                // replacement helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xml.AppendLine("<" + "ActionRequired" + ">" + "</" + "ActionRequired" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "ActionRequired" + ">" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</" + "ActionRequired" + ">");
                }
                xml.AppendLine("</SQCControlLimitType>");
            }
            xml.AppendLine("</SQCControlLimitTypes>");
            // Callers receive the repository's returned list rather than their own input list.
            return repository.ProcessManySQCControlLimitTypeXML(xml.ToString());
	} 

        /// <summary>
        /// Search SQCControlLimitType.
        /// </summary> 
        public List<SQCControlLimitType> Search(WCFSearchParameter domainObject)
        {		
              // SearchInts 0 to 4 hold the id, op, field, sort and direction; SearchStrings 0 and
              // 1 hold the name text and user name. Reading a position past the end of either
              // array throws.
              int? SQCControlLimitTypeID = domainObject.SearchInts[0];
              int? SearchOp = domainObject.SearchInts[1];
              int? SearchField = domainObject.SearchInts[2];
              int? SortBy = domainObject.SearchInts[3];
              int? Direction = domainObject.SearchInts[4];
              string Name = domainObject.SearchStrings[0];
              string UserName = domainObject.SearchStrings[1];
              // StringOp merges SearchField with Name into one argument, so the field selector is
              // not passed on separately.
              return repository.GetSQCControlLimitTypeSearch( SQCControlLimitTypeID, SearchHelper.StringOp(SearchField,  Name ), SearchOp, SortBy, Direction,UserName);
        }
    }
}
