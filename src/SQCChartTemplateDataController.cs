/*
 * Maps get, insert, update, delete and search calls for SQCChartTemplate records onto one static
 * repository that every instance of the controller shares. Lookups by id use Int16; the int
 * overloads required by the interface always throw NotSupportedException. The list-based calls
 * make one repository call per element in list order. ProcessManySQCChartTemplateXML serialises
 * the whole list into one XML string for a single repository call. Search unpacks positional
 * WCFSearchParameter slots, narrowing two of them to short before the repository search.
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
    /// <summary>
    /// The int-id overloads below throw; lookups by id must go through the Int16 overloads.
    /// </summary>
    public class SQCChartTemplateDataController : IDALDataController<SQCChartTemplate>
    {
        /// <summary>
        /// Static, so one repository instance is shared by every controller instance for the
        /// lifetime of the type; the constructor argument is passed through as given.
        /// </summary>
        private static SQCChartTemplateRepository repository = new SQCChartTemplateRepository("Oblavan");

        /// <summary>
        /// GetOne SQCChartTemplate.
        /// </summary> 
        public SQCChartTemplate GetOne(Int16 iD)
        {
            return repository.GetSQCChartTemplateBySQCChartTemplateID(iD);
        }

        /// <summary>
        /// GetMany SQCChartTemplate.
        /// </summary> 
        public List<SQCChartTemplate> GetMany(List<Int16> iD)
        {
            // Only null is rejected; an empty list returns an empty result without touching the
            // repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SQCChartTemplate.GetMany.");
            }
            List<SQCChartTemplate> objects = new List<SQCChartTemplate>();
            // Makes one repository lookup per id in input order, so duplicates are fetched and
            // added twice.
            foreach (Int16 id in iD)
            {
		objects.Add (repository.GetSQCChartTemplateBySQCChartTemplateID(id));
            }
            return objects;
        }
        /// <summary>
        /// GetOne SQCChartTemplate.
        /// </summary> 
        public SQCChartTemplate GetOne(int iD)
        {
            // Throws for every int argument, even one that fits in Int16. Overload resolution
            // matters here: GetOne(5) picks this int overload and throws, while GetOne((short)5)
            // reaches the repository.
            throw new NotSupportedException("SQCChartTemplate uses Int16 ids.");
        }

        /// <summary>
        /// GetMany SQCChartTemplate.
        /// </summary> 
        public List<SQCChartTemplate> GetMany(List<int> iD)
        {
            // A List<int> always lands here and throws, whatever its contents; build a List<Int16>
            // to reach the working overload.
            throw new NotSupportedException("SQCChartTemplate uses Int16 ids.");
        }

        /// <summary>
        /// GetAll SQCChartTemplate.
        /// </summary> 
        public List<SQCChartTemplate> GetAll()
        {
            return repository.GetAllFromSQCChartTemplate();
        }

        /// <summary>
        /// Add SQCChartTemplate.
        /// </summary> 
        public SQCChartTemplate InsertOne(SQCChartTemplate domainObject)
        {
		repository.Add(domainObject);
            // Returns the same object given to repository.Add, so any change made to it there
            // shows through the return value.
            return domainObject;
        }

        /// <summary>
        /// Add SQCChartTemplates.
        /// </summary> 
        public List<SQCChartTemplate> InsertMany(List<SQCChartTemplate> domainObject)
        {
            // The returned list holds the input references in input order. If Add throws midway,
            // this partial list is lost and the earlier items have already been added.
            List<SQCChartTemplate> objects = new List<SQCChartTemplate>();
            foreach (SQCChartTemplate item in domainObject)
            {
                repository.Add(item);
                objects.Add(item);
            }
            return objects;
        }

        /// <summary>
        /// Update SQCChartTemplate.
        /// </summary> 
        public void UpdateOne(SQCChartTemplate domainObject)
        {
                repository.Save(domainObject);
        }

        /// <summary>
        /// Update many SQCChartTemplate.
        /// </summary> 
        public void UpdateMany(List<SQCChartTemplate> domainObject)
        {
            // Saves items one at a time; an exception stops the loop with the earlier items
            // already passed to Save.
            foreach (SQCChartTemplate item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Delete SQCChartTemplate.
        /// </summary> 
        public void DeleteOne(SQCChartTemplate domainObject)
        {
            // Deletion uses only SQCChartTemplateID; the rest of the object is ignored.
            repository.Remove(domainObject.SQCChartTemplateID);
        }


        /// <summary>
        /// Delete SQCChartTemplates.
        /// </summary> 
        public void DeleteMany(List<SQCChartTemplate> domainObject)
        {
            foreach (SQCChartTemplate item in domainObject)
            {
                repository.Remove(item.SQCChartTemplateID);
            }
        }

        /// <summary>
        /// ProcessManySQCChartTemplateXML
        /// </summary>  
        public List<SQCChartTemplate> ProcessManySQCChartTemplateXML(List<SQCChartTemplate> items)
        {
            // The root tag is written without a trailing newline, so the first record's opening
            // tag follows it on the same line.
            StringBuilder xml = new StringBuilder("<SQCChartTemplates>");
            foreach (SQCChartTemplate item in items)
            {
                xml.AppendLine("<SQCChartTemplate>");
                // Each nullable field below writes an empty element when it has no value rather
                // than leaving it out, so every record has the same element sequence.
                xml.AppendLine("<" + "SQCChartTemplateID" + ">" + item.SQCChartTemplateID.ToString() + "</" + "SQCChartTemplateID" + ">");
                xml.AppendLine("<" + "Name" + ">" + Global.ReplaceSepciaCharacterXML(item.Name) + "</" + "Name" + ">");
                if (!item.SQCChartTypeID.HasValue)
                {
                    xml.AppendLine("<" + "SQCChartTypeID" + ">" + "</" + "SQCChartTypeID" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "SQCChartTypeID" + ">" + item.SQCChartTypeID.Value.ToString() + "</" + "SQCChartTypeID" + ">");
                }
                if (!item.Sequence.HasValue)
                {
                    xml.AppendLine("<" + "Sequence" + ">" + "</" + "Sequence" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "Sequence" + ">" + item.Sequence.Value.ToString() + "</" + "Sequence" + ">");
                }
                if (!item.SQCDataSourceID.HasValue)
                {
                    xml.AppendLine("<" + "SQCDataSourceID" + ">" + "</" + "SQCDataSourceID" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "SQCDataSourceID" + ">" + item.SQCDataSourceID.Value.ToString() + "</" + "SQCDataSourceID" + ">");
                }
                if (!item.LocationID.HasValue)
                {
                    xml.AppendLine("<" + "LocationID" + ">" + "</" + "LocationID" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "LocationID" + ">" + item.LocationID.Value.ToString() + "</" + "LocationID" + ">");
                }
                if (!item.DivisionID.HasValue)
                {
                    xml.AppendLine("<" + "DivisionID" + ">" + "</" + "DivisionID" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "DivisionID" + ">" + item.DivisionID.Value.ToString() + "</" + "DivisionID" + ">");
                }
                if (!item.Active.HasValue)
                {
                    xml.AppendLine("<" + "Active" + ">" + "</" + "Active" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "Active" + ">" + item.Active.Value.ToString() + "</" + "Active" + ">");
                }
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
                    // The "hh ... tt" pattern gives a 12-hour clock with an invariant-culture
                    // designator, e.g. 14:05:09 on 3 March 2020 becomes "2020-03-03 02:05:09 PM".
                    // LastUpdatedOn below uses the same pattern.
                    xml.AppendLine("<" + "CreatedOn" + ">" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</" + "CreatedOn" + ">");
                }
                xml.AppendLine("<" + "CreatedBy" + ">" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</" + "CreatedBy" + ">");
                if (!item.LastUpdatedOn.HasValue)
                {
                    xml.AppendLine("<" + "LastUpdatedOn" + ">" + "</" + "LastUpdatedOn" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "LastUpdatedOn" + ">" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</" + "LastUpdatedOn" + ">");
                }
                xml.AppendLine("<" + "LastUpdatedBy" + ">" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</" + "LastUpdatedBy" + ">");
                // Both null and "" give an empty element here without calling the replacement
                // helper, which the other text fields always call.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xml.AppendLine("<" + "ActionRequired" + ">" + "</" + "ActionRequired" + ">");
                }
                else
                {
                    xml.AppendLine("<" + "ActionRequired" + ">" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</" + "ActionRequired" + ">");
                }
                xml.AppendLine("</SQCChartTemplate>");
            }
            xml.AppendLine("</SQCChartTemplates>");
            // The list returned to the caller is the repository's result, not the items passed in.
            return repository.ProcessManySQCChartTemplateXML(xml.ToString());
	} 

        /// <summary>
        /// Search SQCChartTemplate.
        /// </summary> 
        public List<SQCChartTemplate> Search(WCFSearchParameter domainObject)
        {		
              // The cast succeeds for a boxed bool or for null; any other boxed type throws
              // InvalidCastException.
              bool? Active = (bool?)domainObject.SearchObjects[0];
              // SearchInts is positional across slots 0 to 9, and SearchStrings 0 and 1 hold the
              // name text and user name. An array shorter than these indexes throws.
              int? SQCChartTemplateID = domainObject.SearchInts[0];
              int? Sequence = domainObject.SearchInts[1];
              int? SearchOp = domainObject.SearchInts[2];
              int? SearchField = domainObject.SearchInts[3];
              int? SortBy = domainObject.SearchInts[4];
              int? Direction = domainObject.SearchInts[5];
              int? SQCChartTypeID = domainObject.SearchInts[6];
              int? SQCDataSourceID = domainObject.SearchInts[7];
              int? DivisionID = domainObject.SearchInts[8];
              int? LocationID = domainObject.SearchInts[9];
              string Name = domainObject.SearchStrings[0];
              string UserName = domainObject.SearchStrings[1];
              // The id and Direction are narrowed to short only when they have a value, otherwise
              // null is passed. The cast runs unchecked by default, so out-of-range values wrap,
              // e.g. 40000 becomes -25536. SearchField goes in twice, once inside StringOp with
              // Name and once on its own.
              return repository.GetSQCChartTemplateSearch( ((SQCChartTemplateID.HasValue)?((short)SQCChartTemplateID):null), SearchHelper.StringOp(SearchField, Name), Sequence, SearchOp, SearchField, SortBy, ((Direction.HasValue)?((short)Direction):null), Active,SQCChartTypeID,DivisionID,LocationID,UserName);
        }
    }
}
