/*
 * Reads ListEntry records through the Repository base, keyed on ListEntryID, and passes XML input
 * on to it. That input is either field values to look up by a named field or a batch for
 * ProcessXML, whose result comes back as a list of entries.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ListEntryRepository : Repository<ListEntry>
    {
        public ListEntryRepository(string databaseName) : base(databaseName, "ListEntryID")
        {
        }

        public List<ListEntry> GetAllFromListEntry()
        {
            return GetAll();
        }

        public ListEntry GetListEntryByListEntryID(int listEntryID)
        {
            return GetOne(listEntryID);
        }

        public List<ListEntry> GetManyListEntriesByField(string xmlFields, string searchField, string extraParameter)
        {
            // The three strings go to the base GetManyByField unchanged and in the same order.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public List<ListEntry> ProcessManyListEntryXML(string xml)
        {
            // The XML text is passed on untouched, and the entries returned are whatever
            // ProcessXML yields for it.
            return ProcessXML(xml);
        }
    

        /// <summary>
        /// Each value filters the column of its name when set.
        /// </summary>
        public List<ListEntry> GetListEntrySearch(int? listEntryID, int? listTypeID, int? parentID, string displayValue, string storeValue, int? sequence, short? divisionID, int? locationID, int? flags, string description)
        {
            return Search(new { listEntryID, listTypeID, parentID, displayValue, storeValue, sequence, divisionID, locationID, flags, description });
        }
}
}
