/*
 * Reads ObjectToSourceSystem rows through the generic Repository base keyed on
 * ObjectToSourceSystemID, offering full reads, key lookup, a nine-value search and bulk XML
 * processing.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ObjectToSourceSystemRepository : Repository<ObjectToSourceSystem>
    {
        public ObjectToSourceSystemRepository(string databaseName) : base(databaseName, "ObjectToSourceSystemID")
        {
        }

        public List<ObjectToSourceSystem> GetAllFromObjectToSourceSystem()
        {
            return GetAll();
        }

        public ObjectToSourceSystem GetObjectToSourceSystemByObjectToSourceSystemID(int objectToSourceSystemID)
        {
            return GetOne(objectToSourceSystemID);
        }

        /// <summary>
        /// objectToSourceSsytemId, created_to_ticks, sourceSsytemRecordId, lastUpdatedBy, createdBy, createdBy_op name no column of ObjectToSourceSystem, so they filter nothing.
        /// </summary>
        public List<ObjectToSourceSystem> GetObjectToSourceSystemSearch(int? recordID, string belongTo, int? objectToSourceSsytemId, long? created_to_ticks, string sourceSsytemRecordId, int? sourceSystemIDOp, int? lastUpdatedBy, string createdBy, string createdBy_op)
        {
            // The properties keep the parameter spellings as written, including belongTo,
            // objectToSourceSsytemId, sourceSsytemRecordId and createdBy_op, so any name Search
            // matches must be spelled the same way. created_to_ticks is carried as a long?.
            return Search(new { recordID, belongTo, objectToSourceSsytemId, created_to_ticks, sourceSsytemRecordId, sourceSystemIDOp, lastUpdatedBy, createdBy, createdBy_op });
        }

        public List<ObjectToSourceSystem> ProcessManyObjectToSourceSystemXML(string xml)
        {
            // Only the XML is passed, with no transaction, and the base's result is returned as
            // is.
            return ProcessXML(xml);
        }
    }
}
