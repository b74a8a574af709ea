using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ObjectToCaveatRepository : Repository<ObjectToCaveat>
    {
        public ObjectToCaveatRepository(string databaseName) : base(databaseName, "ObjectToCaveatID")
        {
        }

        public List<ObjectToCaveat> GetAllFromObjectToCaveat()
        {
            return GetAll();
        }

        public ObjectToCaveat GetObjectToCaveatByObjectToCaveatID(int objectToCaveatID)
        {
            return GetOne(objectToCaveatID);
        }

        /// <summary>
        /// created_to_ticks, activeOnlyOverride name no column of ObjectToCaveat, so they filter nothing.
        /// </summary>
        public List<ObjectToCaveat> GetObjectToCaveatSearch(int? objectToCaveatId, short? divisionId, int? locationId, long? created_to_ticks, int? jobId, string belongsTo, string recordId, string caveatText, int? caveatId, short? flags, int? lastUpdatedBy, int? lastUpdatedByOp, string actionRequired, bool? activeOnlyOverride)
        {
            return Search(new { objectToCaveatId, divisionId, locationId, created_to_ticks, jobId, belongsTo, recordId, caveatText, caveatId, flags, lastUpdatedBy, lastUpdatedByOp, actionRequired, activeOnlyOverride });
        }

        /// <summary>
        /// RecordIDs as an XML list (Global.XMLStringBuilder), within the kind of record belongsTo.
        /// </summary>
        public List<ObjectToCaveat> GetManyObjectToCaveatsByBelongsToAndRecordIDs(string belongsTo, string xmlFields)
        {
            return GetManyByField(xmlFields, "RecordID").Where(o => o.BelongsTo == belongsTo).ToList();
        }

        /// <summary>
        /// RecordIDs as a JSON array of numbers or text, within the kind of record belongsTo;
        /// RecordID is text, so each id is matched as its text.
        /// </summary>
        public List<ObjectToCaveat> GetManyObjectToCaveatsByBelongsToAndJsonRecordIDs(string belongsTo, string jsonRecordIds)
        {
            var recordIDs = JsonSerializer.Deserialize<JsonElement[]>(jsonRecordIds).Select(e => e.ToString());
            return GetManyIn("RecordID", recordIDs).Where(o => o.BelongsTo == belongsTo).ToList();
        }

        /// <summary>
        /// Records whose BelongsTo is one of a comma-separated list.
        /// </summary>
        public List<ObjectToCaveat> SearchByBelongsToCollection(string belongsTos)
        {
            return GetManyByIDString("BelongsTo", belongsTos);
        }

        public List<ObjectToCaveat> ProcessManyObjectToCaveatXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
