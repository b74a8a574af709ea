/*
 * Provides create, read, update, delete and search for ObjectXML records, plus a lookup by
 * location, a lookup by belongs-to text and type with an optional transaction, and a bulk path.
 * The bulk path serialises a list of records into one XML string and sends it to the repository in
 * a single call. The single-item and list methods delegate to one repository instance held in a
 * static field, with each list method calling the repository once per element. Insert has two list
 * overloads: one always passes a null transaction, and the other passes the caller's transaction
 * to every Add, so all inserts use that transaction. The bulk method builds every record with the
 * same child elements, writing empty elements for missing values, before handing the text over.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.Common;
using System.Web;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;


namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectXMLDataController : IDALDataController<ObjectXML>
    {
        /// <summary>
        /// Created once in the static constructor and shared by every instance of this controller.
        /// </summary>
        private static ObjectXMLRepository repository;
        static ObjectXMLDataController()
        {
            repository = new ObjectXMLRepository("Oblavan");
        }

        public ObjectXML GetOne(int iD)
        {
            return repository.GetObjectXMLByObjectXMLID(iD);
        }

        /// <summary>
        /// Takes a location id rather than an ObjectXMLID and returns a single ObjectXML from the
        /// repository.
        /// </summary>
        public ObjectXML GetOneByLocationID(int iD)
        {
            return repository.GetObjectXMLByLocationID(iD);
        }

        /// <summary>
        /// Throws on a null list. Otherwise it does one lookup per id, preserving input order and
        /// duplicates.
        /// </summary>
        public List<ObjectXML> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for ObjectXML.GetMany.");
            }
            else
            {
                List<ObjectXML> list = new List<ObjectXML>();
                foreach (int id in iD)
                {
                    list.Add(repository.GetObjectXMLByObjectXMLID(id));
                }
                return list;
            }
        }

        /// <summary>
        /// The transaction defaults to null and is forwarded unchanged together with both filters.
        /// </summary>
        public List<ObjectXML> GetManyObjectXMLsByBelongsToANDObjectXMLTypeID(string xmlFields, int objectXMLTypeID, DbTransaction dbTransaction = null)
        {
            return repository.GetManyObjectXMLsByBelongsToANDObjectXMLTypeID(xmlFields, objectXMLTypeID, dbTransaction);
        }


        public List<ObjectXML> GetAll()
        {
            return repository.GetAllFromObjectXML();
        }

        /// <summary>
        /// Always calls Add with a null transaction, so this insert does not join any caller's
        /// transaction.
        /// </summary>
        public ObjectXML InsertOne(ObjectXML domainObject)
        {
            repository.Add(domainObject, null);
            return domainObject;
        }

        public List<ObjectXML> InsertMany(List<ObjectXML> domainObject)
        {
            List<ObjectXML> rtnList = new List<ObjectXML>();
            foreach (ObjectXML objectXML in domainObject)
            {
                repository.Add(objectXML, null);
                rtnList.Add(objectXML);
            }
            return rtnList;
        }
        /// <summary>
        /// Every Add in the loop gets the same dbTransaction, so all inserts from this call share
        /// it. The result keeps the input references in order.
        /// </summary>
        public List<ObjectXML> InsertMany(List<ObjectXML> domainObject, DbTransaction dbTransaction)
        {
            List<ObjectXML> rtnList = new List<ObjectXML>();
            foreach (ObjectXML objectXML in domainObject)
            {
                repository.Add(objectXML, dbTransaction);
                rtnList.Add(objectXML);
            }
            return rtnList;
        }

        public void UpdateOne(ObjectXML domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ObjectXML> domainObject)
        {
            foreach (ObjectXML objectXML in domainObject)
            {
                repository.Save(objectXML);
            }
        }

        /// <summary>
        /// Removal uses ObjectXMLID only.
        /// </summary>
        public void DeleteOne(ObjectXML domainObject)
        {
            repository.Remove(domainObject.ObjectXMLID);
        }

        public void DeleteMany(List<ObjectXML> domainObject)
        {
            foreach (ObjectXML objectXML in domainObject)
            {
                repository.Remove(objectXML.ObjectXMLID);
            }
        }

        /// <summary>
        /// Expects SearchInts[0] to [7], SearchDates[0] to [3] and SearchStrings[0] to [3]. All
        /// four string filters are combined with their matching operator codes before reaching the
        /// repository.
        /// </summary>
        public List<ObjectXML> Search(WCFSearchParameter domainObject)
        {
            int? objectXMLID = domainObject.SearchInts[0];
            int? objectXMLTypeID = domainObject.SearchInts[1];
            int? belongsToOp = domainObject.SearchInts[2];
            int? objectXMLDataOp = domainObject.SearchInts[3];
            int? lastUpdatedByOp = domainObject.SearchInts[4];
            int? createdByOp = domainObject.SearchInts[5];
            int? locationID = domainObject.SearchInts[6];
            int? flags = domainObject.SearchInts[7];
            // The dates are read as two from/to pairs, one for last-updated and one for created,
            // and go to the repository in that pair order.
            DateTime? lastUpdatedOnFrom = domainObject.SearchDates[0];
            DateTime? lastUpdatedOnTo = domainObject.SearchDates[1];
            DateTime? createdOnFrom = domainObject.SearchDates[2];
            DateTime? createdOnTo = domainObject.SearchDates[3];
            string belongsTo = domainObject.SearchStrings[0];
            string objectXMLData = domainObject.SearchStrings[1];
            string lastUpdatedBy = domainObject.SearchStrings[2];
            string createdBy = domainObject.SearchStrings[3];
            return repository.GetObjectXMLSearch(objectXMLID, objectXMLTypeID, locationID, flags, SearchHelper.StringOp(belongsToOp, belongsTo), SearchHelper.StringOp(objectXMLDataOp, objectXMLData), SearchHelper.StringOp(lastUpdatedByOp, lastUpdatedBy), SearchHelper.StringOp(createdByOp, createdBy), lastUpdatedOnFrom, lastUpdatedOnTo, createdOnFrom, createdOnTo);
        }
        /// <summary>
        /// Serialises all items into one XML string and makes a single repository call with it,
        /// optionally inside dbTransaction. An empty list still produces the outer element pair and
        /// still calls the repository.
        /// </summary>
        public List<ObjectXML> ProcessManyObjectXMLXML(List<ObjectXML> items, DbTransaction dbTransaction = null)
        {
            // The starting text has no line break, so the first record's opening tag follows it on
            // the same line. With no items the text becomes "<ObjectXMLs></ObjectXMLs>" followed
            // by a newline.
            StringBuilder xml = new StringBuilder("<ObjectXMLs>");
            foreach (ObjectXML objectXMLItem in items)
            {
                xml.AppendLine("<ObjectXML>");
                // Numeric fields are written with ToString directly. The string fields below go
                // through Global.ReplaceSepciaCharacterXML before being placed between tags.
                xml.AppendLine("<ObjectXMLID>" + objectXMLItem.ObjectXMLID.ToString() + "</ObjectXMLID>");
                xml.AppendLine("<ObjectXMLTypeID>" + objectXMLItem.ObjectXMLTypeID.ToString() + "</ObjectXMLTypeID>");
                xml.AppendLine("<LocationID>" + objectXMLItem.LocationID.ToString() + "</LocationID>");
                xml.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(objectXMLItem.BelongsTo) + "</BelongsTo>");
                xml.AppendLine("<ObjectXMLData>" + Global.ReplaceSepciaCharacterXML(objectXMLItem.ObjectXMLData) + "</ObjectXMLData>");
                // A null Flags writes an empty element instead of omitting it, so every record
                // carries the same set of child elements.
                if (objectXMLItem.Flags == null)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + objectXMLItem.Flags.Value.ToString() + "</Flags>");
                }
                if (objectXMLItem.LastUpdatedOn == null)
                {
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // "hh" is a 12-hour clock with "tt" adding AM or PM, in invariant culture, so
                    // 14:05:09 is written as "02:05:09 PM" after the date part.
                    xml.AppendLine("<LastUpdatedOn>" + objectXMLItem.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(objectXMLItem.LastUpdatedBy) + "</LastUpdatedBy>");
                if (objectXMLItem.CreatedOn == null)
                {
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    xml.AppendLine("<CreatedOn>" + objectXMLItem.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(objectXMLItem.CreatedBy) + "</CreatedBy>");
                // Null and empty ActionRequired both give an empty element.
                if (String.IsNullOrEmpty(objectXMLItem.ActionRequired))
                {
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired is also written through ReplaceSepciaCharacterXML.
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(objectXMLItem.ActionRequired) + "</ActionRequired>");
                }
                xml.AppendLine("</ObjectXML>");
            }
            xml.AppendLine("</ObjectXMLs>");

            // The repository receives the whole document as one string plus the optional
            // transaction, and its returned list is passed back to the caller.
            return repository.ProcessManyObjectXMLXML(xml.ToString(), dbTransaction);
        }
    }
}
