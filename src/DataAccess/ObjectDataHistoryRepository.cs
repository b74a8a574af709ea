/*
 * Reads ObjectDataHistory rows through the generic Repository base keyed on ObjectDataHistoryID,
 * whose key is a long here. Besides full reads and key lookup, it offers a field-based lookup over
 * an XML list of values, a thirteen-value search and bulk XML processing, each a single call to
 * the base.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ObjectDataHistoryRepository : Repository<ObjectDataHistory>
    {
        public ObjectDataHistoryRepository(string databaseName) : base(databaseName, "ObjectDataHistoryID")
        {
        }

        public List<ObjectDataHistory> GetAllFromObjectDataHistory()
        {
            return GetAll();
        }

        public List<ObjectDataHistory> GetManyObjectDataHistoryByField(string xmlFields, string searchField, string extraParameter)
        {
            // xmlFields, searchField and extraParameter pass through in that order, with no
            // transaction; GetManyByField defines their format.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public ObjectDataHistory GetObjectDataHistoryByObjectDataHistoryID(long objectDataHistoryID)
        {
            return GetOne(objectDataHistoryID);
        }

        /// <summary>
        /// belongsToString, recordIDString, fieldNameString, fieldValueString, createdFromString, createdByString, reasonString, actionRequiredString name no column of ObjectDataHistory, so they filter nothing.
        /// </summary>
        public List<ObjectDataHistory> GetObjectDataHistorySearch(string belongsToString, string recordIDString, string fieldNameString, int? objectDataHistoryID, string fieldValueString, string createdFromString, int? fieldDataType, string createdByString, DateTime? createdOn, string reasonString, int? flags, int? actionRequiredOp, string actionRequiredString)
        {
            // Of the thirteen values, five are not strings: objectDataHistoryID, fieldDataType,
            // createdOn, flags and actionRequiredOp. All thirteen, nulls included, go into the
            // filter object under their parameter names.
            return Search(new { belongsToString, recordIDString, fieldNameString, objectDataHistoryID, fieldValueString, createdFromString, fieldDataType, createdByString, createdOn, reasonString, flags, actionRequiredOp, actionRequiredString });
        }

        public List<ObjectDataHistory> ProcessManyObjectDataHistoryXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
