/*
 * Serves LocationCapability records through the IDALDataController contract over a static
 * LocationCapabilityRepository, forwarding single and batch CRUD calls one repository call at a
 * time. ProcessManyLocationCapabilityXML is a bulk path: it flattens a list of records into one
 * XML string, hands it to the repository in a single call and returns whatever list the repository
 * produces. Search maps positional slots onto a repository query, narrowing the division id to a
 * short first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class LocationCapabilityDataController : IDALDataController<LocationCapability>
    {
        /// <summary>
        /// Static and shared by all instances; the static constructor assigns it before any member
        /// runs.
        /// </summary>
        private static DataAccess.LocationCapabilityRepository repository;

        static LocationCapabilityDataController()
        {
            repository = new DataAccess.LocationCapabilityRepository("Oblavan");
        }            

        #region IDALDataController<LocationCapability> Members

        public LocationCapability GetOne(int iD)
        {
            return repository.GetLocationCapabilityByLocationCapabilityID(iD);
        }

        /// <summary>
        /// A null list throws a plain Exception; otherwise the result has one entry per id, in
        /// order, with duplicates repeated.
        /// </summary>
        public List<LocationCapability> GetMany(List<int> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for LocationCapability.GetMany."); }

            List<LocationCapability> result = new List<LocationCapability>();

            foreach (int item in iD)
            {
                result.Add(repository.GetLocationCapabilityByLocationCapabilityID(item));
            }

            return result;
        }

        public List<LocationCapability> GetAll()
        {
            return repository.GetAllFromLocationCapability();
        }

        public LocationCapability InsertOne(LocationCapability domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Items are added one at a time; an exception from Add ends the loop and leaves the later
        /// items untouched.
        /// </summary>
        public List<LocationCapability> InsertMany(List<LocationCapability> domainObject)
        {
            List<LocationCapability> result = new List<LocationCapability>();

            foreach (LocationCapability item in domainObject)
            {
                repository.Add(item);

                result.Add(item); //Add the added items to the return list
            }

            return result;
        }

        public void UpdateOne(LocationCapability domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<LocationCapability> domainObject)
        {
            foreach (LocationCapability item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Removal uses LocationCapabilityID alone.
        /// </summary>
        public void DeleteOne(LocationCapability domainObject)
        {
            repository.Remove(domainObject.LocationCapabilityID);
        }

        public void DeleteMany(List<LocationCapability> domainObject)
        {
            foreach (LocationCapability item in domainObject)
            {
                repository.Remove(item.LocationCapabilityID);
            }
        }

        /// <summary>
        /// Builds a document with a LocationCapabilitys root and one LocationCapability element per
        /// item, holding only the fields written below. An empty list gives just the root's opening
        /// and closing tags, and a null list throws at the foreach.
        /// </summary>
        public List<LocationCapability> ProcessManyLocationCapabilityXML(List<LocationCapability> items)
        {
            // The root tag is the builder's initial content, so no line break follows it; every
            // later piece is added with AppendLine and ends in Environment.NewLine.
            System.Text.StringBuilder sbXml = new System.Text.StringBuilder("<LocationCapabilitys>");

            foreach (LocationCapability item in items)
            {
                sbXml.AppendLine("<LocationCapability>");
                // Numeric ids are written with ToString as they are, while the text fields below
                // pass through Global.ReplaceSepciaCharacterXML first.
                sbXml.AppendLine("<LocationCapabilityID>" + item.LocationCapabilityID.ToString() + "</LocationCapabilityID>");
                sbXml.AppendLine("<DivisionID>" + item.DivisionID.ToString() + "</DivisionID>");
                sbXml.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                sbXml.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(item.DigestCode) + "</DigestCode>");

                // A missing Flags value still produces the element, just empty, so every record
                // carries the same set of tags.
                if (!item.Flags.HasValue)
                {
                    sbXml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sbXml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                if (!item.CreatedOn.HasValue)
                {
                    sbXml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Dates use a 12-hour clock with an AM/PM marker under the invariant culture:
                    // a time of 14:05:09 is written as 02:05:09 PM.
                    sbXml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sbXml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // Null and empty both give an empty ActionRequired element; only non-empty text is
                // passed to Global.ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                     sbXml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sbXml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                sbXml.AppendLine("</LocationCapability>");
            }

            sbXml.AppendLine("</LocationCapabilitys>");

            return repository.ProcessManyLocationCapabilityXML(sbXml.ToString());
        }

        /// <summary>
        /// SearchInts 0 to 6 and SearchStrings 0 to 1 are read at fixed positions; the caller must
        /// follow this layout, and shorter collections throw on indexing.
        /// </summary>
        public List<LocationCapability> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            ///LocationCapabilityID
            int? LocationCapabilityIDSearch = domainObject.SearchInts[0];
            ///DivisionID
            int? DivisionIDSearch = domainObject.SearchInts[1];
            ///LocationID
            int? LocationIDSearch = domainObject.SearchInts[2];
            ///CreatedOn
            int? CreatedOnSearchOperator = domainObject.SearchInts[3];
            ///DigestCode
            int? DigestCodeSearchOperator = domainObject.SearchInts[4];
            ///Flags
            int? FlagsSearch = domainObject.SearchInts[5];
            ///LastUpdatedOn
            int? LastUpdatedOnSearchOperator = domainObject.SearchInts[6];
            ///DigestCode
            string DigestCodeSearch = domainObject.SearchStrings[0];
            ///CreatedBy
            string CreatedBySearch = domainObject.SearchStrings[1];

            // DivisionID is narrowed from int? to short?; null stays null, and in the default
            // unchecked context an out-of-range value wraps, so 40000 becomes -25536. Only
            // DigestCode goes through SearchHelper.StringOp; the CreatedBy text is passed as read.
            return repository.GetLocationCapabilitySearch(LocationCapabilityIDSearch, (short?)DivisionIDSearch, LocationIDSearch, SearchHelper.StringOp(DigestCodeSearchOperator, DigestCodeSearch), CreatedOnSearchOperator, FlagsSearch, LastUpdatedOnSearchOperator, CreatedBySearch);
        }

        #endregion
    }
}
