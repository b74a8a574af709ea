namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.ServiceObjects;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Web;

    /// <summary>
    /// Handles the transfer of ListEntry objects to and from the 
    /// underlying ListEntryRepository.
    /// </summary>
public class ListEntryDataController : IDALDataController<ListEntry>
{
        /// <summary>
        /// Shared across all controller instances and requests.
        /// </summary>
        private static ListEntryRepository repository;

        /// <summary>
        /// Runs once per application domain; if it throws, every later use of the type fails.
        /// </summary>
        static ListEntryDataController()
        {
           repository = new ListEntryRepository("Oblavan");
        }

		/// <summary>
        /// Gets a particular ListEntry object from the underlying database. 
        /// Utilises the embedded SQL query in the ListEntryRepository.
        /// </summary>
        /// <returns>A filled ListEntry object</returns>
        public ListEntry GetOne(int ID)
        {
            return repository.GetListEntryByListEntryID(ID);
        }

        /// <summary>
        /// gets many ListEntry objects based on the list of 
        /// ListEntryIDs
        /// </summary>
        public List<ListEntry> GetMany(List<int> ID)
        {
            // Only null is rejected; an empty list returns an empty result.
            if (ID == null)
            {
                throw new Exception("You must supply an id for ListEntry.GetMany.");
            }
            List<ListEntry> entities = new List<ListEntry>();
            // One lookup per ID, in order, with duplicates included.
            foreach (int d in ID)
            {
                entities.Add(repository.GetListEntryByListEntryID(d));
            }
            return entities;
        }

        /// <summary>
        /// Simple Wrapper to get Many ListEntries based on the search field name. 
        /// </summary>
        /// <param name="xmlFields">The XML of all the lists eg. 
        /// <List>
        ///  <fieldName>
        ///     <Type>ComplianceType</Type>
        ///     <Parent></Parent>
        ///   </fieldName>
        /// </List>
        /// </param>
        /// <param name="searchField">The list to search i.e. ComplianceType</param>
        /// <returns>List of List entries</returns>
        public List<ListEntry> GetManyListEntriesByField(string xmlFields, string searchField, string extraParameter = "")
        {
            // Passes the XML and the field name through unchanged; the repository does the parsing
            // and the search.
            return repository.GetManyListEntriesByField(xmlFields,searchField, extraParameter);
        }
        
        /// <summary>
        /// Gets all ListEntry objects from the underlying database. 
        /// Utilises the embedded SQL query in the ListEntryRepository.
        /// </summary>
        /// <returns>A list of filled ListEntry objects</returns>
        public List<ListEntry> GetAll()
        {
            return repository.GetAllFromListEntry();
        }

        /// <summary>
        /// Inserts a ListEntry, returning the domain object 
        /// updated with its new system assigned id.
        /// </summary>
        /// <param name="domainObject">The object that should be inserted to the database</param>
        /// <returns>The same object, with its new ID assigned</returns>
        public ListEntry InsertOne(ListEntry domainObject)
        {
            // Returns the same instance, so an ID assigned by Add is visible to the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts many domain objects without retrieving any system assigned id
        /// </summary>
        /// <param name="domainObject">The list of objects to insert</param>
        /// <returns>The list of objects, with their identities filled in.</returns>
        public List<ListEntry> InsertMany(List<ListEntry> domainObject)
        {
            List<ListEntry> ls = new List<ListEntry>();
            // A failure part way leaves earlier entries inserted and returns nothing.
            foreach (ListEntry en in domainObject)
            {
                repository.Add(en);
                ls.Add(en);
            }
            return ls;
        }

        /// <summary>
        /// Updates a particular ListEntry object
        /// </summary>
        public void UpdateOne(ListEntry domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates many ListEntry objects
        /// </summary>
        public void UpdateMany(List<ListEntry> domainObject)
        {
            // Saves are separate calls, so a failure part way leaves earlier saves in place.
            foreach (ListEntry en in domainObject)
            {
                repository.Save(en);
            }
        }

        /// <summary>
        /// Deletes a particular ListEntry object based on ID
        /// </summary>
        public void DeleteOne(ListEntry domainObject)
        {
            // Deletes by ListEntryID alone.
            repository.Remove(domainObject.ListEntryID);
        }

        /// <summary>
        /// Deletes many ListEntry objects by their id's
        /// </summary>
        public void DeleteMany(List<ListEntry> domainObject)
        {
            // Earlier deletions stay if a later one throws.
            foreach (ListEntry d in domainObject)
            {
                repository.Remove(d.ListEntryID);
            }
        }
        
        /// <summary>
        /// Builds one XML document for all items and sends it to the repository in a single call,
        /// instead of one call per entry. A null list throws; an empty list sends just the opening
        /// and closing ListEntrys tags. The element names and their order must match what the
        /// repository expects.
        /// </summary>
        public List<ListEntry> ProcessManyListEntryXML(List<ListEntry> items)
        {
            // The root tag is passed to the constructor rather than appended with AppendLine, so
            // no newline follows it.
            StringBuilder sb = new StringBuilder("<ListEntrys>");

            foreach (ListEntry item in items)
            {
                sb.AppendLine("<ListEntry>");
                sb.AppendLine("<ListEntryID>" + item.ListEntryID.ToString() + "</ListEntryID>");
                sb.AppendLine("<ListTypeID>" + item.ListTypeID.ToString() + "</ListTypeID>");
                sb.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                // Free-text fields go through the escaping helper so that markup characters in the
                // values cannot break the XML.
                sb.AppendLine("<DisplayValue>" + Global.ReplaceSepciaCharacterXML(item.DisplayValue) + "</DisplayValue>");
                sb.AppendLine("<StoreValue>" + Global.ReplaceSepciaCharacterXML(item.StoreValue) + "</StoreValue>");
                // A null value is written as an empty element rather than being left out, so every
                // ListEntry has the same set of children.
                if (!item.Sequence.HasValue)
                {
                    sb.AppendLine("<Sequence></Sequence>");
                }
                else
                {
                    sb.AppendLine("<Sequence>" + item.Sequence.Value.ToString() + "</Sequence>");
                }
                if (!item.LastUpdatedOn.HasValue)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // The format uses a 12-hour clock with an AM/PM marker, for example 2:05 PM
                    // becomes 02:05:00 PM, so a reader must parse the tt part. The marker text
                    // comes from the invariant culture.
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.CreatedOn.HasValue)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.Flags.HasValue)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                sb.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                if (!item.ParentID.HasValue)
                {
                    sb.AppendLine("<ParentID></ParentID>");
                }
                else
                {
                    sb.AppendLine("<ParentID>" + item.ParentID.Value.ToString() + "</ParentID>");
                }
                if (!item.DivisionID.HasValue)
                {
                    sb.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    sb.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                }
                if (!item.OrdinalValue.HasValue)
                {
                    sb.AppendLine("<OrdinalValue></OrdinalValue>");
                }
                else
                {
                    sb.AppendLine("<OrdinalValue>" + item.OrdinalValue.Value.ToString(CultureInfo.InvariantCulture) + "</OrdinalValue>");
                }
                                                                
                // Null and empty values both become an empty element, so the two cannot be told
                // apart in the XML.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                
                sb.AppendLine("</ListEntry>");
            }
            sb.AppendLine("</ListEntrys>");
            // The entries returned are whatever the repository produces from the XML, not the
            // input objects.
            return repository.ProcessManyListEntryXML(sb.ToString());
        }

        /// <summary>
        /// Simply searches a text field and returns the results as a list of ListEntry
        /// </summary>
        public List<ListEntry> Search(WCFSearchParameter domainObject)
		{
            // Needs at least 9 SearchInts and 3 SearchStrings. SearchInts[3] and [4] are the
            // operators for SearchStrings[0] and [1]. The cast of SearchInts[6] to short? is
            // unchecked by default, so a value outside the short range wraps around instead of
            // throwing.
            return repository.GetListEntrySearch
                (domainObject.SearchInts[0], domainObject.SearchInts[1]
				, domainObject.SearchInts[2], SearchHelper.StringOp(domainObject.SearchInts[3], 
                domainObject.SearchStrings[0]), SearchHelper.StringOp(domainObject.SearchInts[4], domainObject.SearchStrings[1])
				, domainObject.SearchInts[5], (short?)domainObject.SearchInts[6], domainObject.SearchInts[7]
				, domainObject.SearchInts[8], domainObject.SearchStrings[2]);
        }
}
}
