/*
 * Gives typed reads of ObjectXMLType records over the generic Repository base, keyed by the fixed
 * name "ObjectXMLTypeID"; both methods return the base result unchanged.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ObjectXMLTypeRepository : Repository<ObjectXMLType>
    {
        public ObjectXMLTypeRepository(string databaseName) : base(databaseName, "ObjectXMLTypeID")
        {
        }

        public List<ObjectXMLType> GetAllFromObjectXMLType()
        {
            return GetAll();
        }

        public ObjectXMLType GetObjectXMLTypeByObjectXMLTypeID(int objectXMLTypeID)
        {
            return GetOne(objectXMLTypeID);
        }
    }
}
