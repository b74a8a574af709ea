/*
 * Reads StatusType rows through Repository<StatusType> base methods; of these, only the search
 * takes an optional DbTransaction, which is passed on after the anonymous filter object.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StatusTypeRepository : Repository<StatusType>
    {
        public StatusTypeRepository(string databaseName) : base(databaseName, "StatusTypeID")
        {
        }

        public List<StatusType> GetAllFromStatusType()
        {
            return GetAll();
        }

        public StatusType GetStatusTypeByStatusTypeID(int statusTypeID)
        {
            return GetOne(statusTypeID);
        }

        /// <summary>
        /// active, tableType, isFinal, orderByField, pageNumber, abbreviation name no column of StatusType, so they filter nothing.
        /// </summary>
        public List<StatusType> GetStatusTypeSearch(int? statusTypeID, int? active, int? tableType, int? isFinal, string statusTypeName, int? orderByField, int? pageNumber, string abbreviation, DbTransaction dbTransaction = null)
        {
            // statusTypeID and statusTypeName are the two values missing from the summary's list;
            // dbTransaction is not part of the anonymous object but goes to Search as its second
            // argument.
            return Search(new { statusTypeID, active, tableType, isFinal, statusTypeName, orderByField, pageNumber, abbreviation }, dbTransaction);
        }

        public List<StatusType> GetStatusTypeByLocationID(int locationID)
        {
            // Returns whatever rows GetManyWhere gives for the location, with no ordering or limit
            // added here.
            return GetManyWhere(new { locationID });
        }
    }
}
