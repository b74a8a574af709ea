/*
 * Reads and removes LinkTable records through the Repository base, keyed on the string column
 * Source rather than a numeric id. Rows come back all at once, one by source, or through a search.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LinkTableRepository : Repository<LinkTable>
    {
        public LinkTableRepository(string databaseName) : base(databaseName, "Source")
        {
        }

        public List<LinkTable> GetAllFromLinkTable()
        {
            return GetAll();
        }

        public LinkTable GetLinkTableBySource(string source)
        {
            return GetOne(source);
        }

        public void Remove(LinkTable linkTable, DbTransaction dbTransaction = null)
        {
            // Only the record's Source goes to the base Remove, so the record's other fields play
            // no part in which row is removed.
            Remove(linkTable.Source, dbTransaction);
        }

        /// <summary>
        /// The link operator and the CreatedBy operator filter nothing: the controller passes no
        /// value of their own.
        /// </summary>
        public List<LinkTable> GetLinkTableSearch(string source, string sourceType, string targetNumber, string target, bool? link, int? linkOp, int? createdByOp, string createdBy)
        {
            return Search(new { source, sourceType, targetNumber, target, link, linkOp, createdBy });
        }
    }
}
