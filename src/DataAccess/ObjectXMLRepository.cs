/*
 * Gives typed access to ObjectXML records through the generic Repository base. Each public method
 * forwards to one base call and returns its result unchanged. The key name is fixed in the
 * constructor, and lookups by id pass only the value. The two bulk methods pass an optional
 * transaction down to the base, so a caller can run them inside a transaction it already holds.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ObjectXMLRepository : Repository<ObjectXML>
    {
        public ObjectXMLRepository(string databaseName) : base(databaseName, "ObjectXMLID")
        {
        }

        public List<ObjectXML> GetAllFromObjectXML()
        {
            return GetAll();
        }

        public ObjectXML GetObjectXMLByLocationID(int locationID)
        {
            return GetOneWhere(new { locationID });
        }

        public ObjectXML GetObjectXMLByObjectXMLID(int objectXMLID)
        {
            return GetOne(objectXMLID);
        }

        public List<ObjectXML> GetObjectXMLSearch(int? objectXMLID, int? objectXMLTypeID, int? locationID, int? flags, string belongsTo, string objectXMLData, string lastUpdatedBy, string createdBy, DateTime? lastUpdatedOnFrom, DateTime? lastUpdatedOnTo, DateTime? createdOnFrom, DateTime? createdOnTo)
        {
            return Search(new { objectXMLID, objectXMLTypeID, locationID, flags, belongsTo, objectXMLData, lastUpdatedBy, createdBy, lastUpdatedOnFrom, lastUpdatedOnTo, createdOnFrom, createdOnTo });
        }

        /// <summary>
        /// BelongsTo values as an XML list (Global.XMLStringBuilder), of the one object XML type.
        /// </summary>
        public List<ObjectXML> GetManyObjectXMLsByBelongsToANDObjectXMLTypeID(string xmlFields, int objectXMLTypeID, DbTransaction dbTransaction = null)
        {
            // The type filter is built as text: objectXMLTypeID 12 gives "ObjectXMLTypeID=12".
            // Because it is an int, the only characters it can add are digits and a leading minus
            // sign.
            return GetManyByField(xmlFields, "BelongsTo", "ObjectXMLTypeID=" + objectXMLTypeID, dbTransaction);
        }

        public List<ObjectXML> ProcessManyObjectXMLXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
