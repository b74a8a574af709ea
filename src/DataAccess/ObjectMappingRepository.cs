/*
 * Reads ObjectMapping rows through the generic Repository base keyed on ObjectMappingID: by key,
 * in full, by a field over an XML value list, or through a ten-value search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ObjectMappingRepository : Repository<ObjectMapping>
    {
        public ObjectMappingRepository(string databaseName) : base(databaseName, "ObjectMappingID")
        {
        }

        public List<ObjectMapping> GetAllFromObjectMapping()
        {
            return GetAll();
        }

        public List<ObjectMapping> GetManyObjectMappingsByField(string xmlFields, string searchField, string extraParameter)
        {
            // The three strings go to GetManyByField as given, with no transaction, so any parsing
            // of xmlFields happens there.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public ObjectMapping GetObjectMappingByObjectMappingID(int objectMappingID)
        {
            return GetOne(objectMappingID);
        }

        /// <summary>
        /// callingMethod, propertyName, lIMSProperty, tableName, isActive, className, isIdentity, direction, xMLLabel name no column of ObjectMapping, so they filter nothing.
        /// </summary>
        public List<ObjectMapping> GetObjectMappingSearch(int? objectMappingID, string callingMethod, long? propertyName, string lIMSProperty, long? tableName, bool? isActive, int? className, int? isIdentity, int? direction, string xMLLabel)
        {
            // Each argument, null or not, becomes a property named like its parameter.
            // propertyName and tableName are long? and className is int?, so the types in the
            // filter object follow the parameters, not the names.
            return Search(new { objectMappingID, callingMethod, propertyName, lIMSProperty, tableName, isActive, className, isIdentity, direction, xMLLabel });
        }
    }
}
