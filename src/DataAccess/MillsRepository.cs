/*
 * Reads Mills rows through the generic Repository base keyed on MillsID: all rows, one row by key,
 * or a search whose arguments travel to the base as one anonymous object.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class MillsRepository : Repository<Mills>
    {
        public MillsRepository(string databaseName) : base(databaseName, "MillsID")
        {
        }

        public List<Mills> GetAllFromMills()
        {
            return GetAll();
        }

        public Mills GetMillsByMillsID(int millsID)
        {
            return GetOne(millsID);
        }

        /// <summary>
        /// millStatusID, creator, jobID, searchText name no column of Mills, so they filter nothing.
        /// </summary>
        public List<Mills> GetMillsSearch(int? millsID, int? millStatusID, int? creator, int? jobID, string searchText)
        {
            // The filter object holds all five values, nulls included, under the parameter names
            // exactly as spelled.
            return Search(new { millsID, millStatusID, creator, jobID, searchText });
        }
    }
}
