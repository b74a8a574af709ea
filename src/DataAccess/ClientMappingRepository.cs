/*
 * Reads and removes ClientMapping rows, whose key is the three columns BelongsTo, ClientID and
 * RecordID, through the generic Repository base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientMappingRepository : Repository<ClientMapping>
    {
        public ClientMappingRepository(string databaseName) : base(databaseName, "BelongsTo", "ClientID", "RecordID")
        {
        }

        public List<ClientMapping> GetAllFromClientMapping()
        {
            return GetAll();
        }

        public List<ClientMapping> GetClientMappingByBelongsToAndByClientID(string belongsTo, int clientID)
        {
            // Matches on two of the three key columns, so one call can return several rows that
            // differ in RecordID.
            return GetManyWhere(new { belongsTo, clientID });
        }

        public List<ClientMapping> GetClientMappingByBelongsToAndByClientIDAndByRecordID(string belongsTo, int clientID, int recordID)
        {
            return GetManyWhere(new { belongsTo, clientID, recordID });
        }

        public void Remove(object belongsTo, object clientID, object recordID)
        {
            // Builds the match as a dictionary with explicit column names and object values, so
            // the caller may pass values of any type for the three key columns.
            RemoveWhere(new Dictionary<string, object> { { "BelongsTo", belongsTo }, { "ClientID", clientID }, { "RecordID", recordID } });
        }
    }
}
