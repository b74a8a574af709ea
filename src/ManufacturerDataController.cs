/*
 * Handles Manufacturer records for the IDALDataController contract by forwarding to one static
 * ManufacturerRepository shared by all instances; the batch methods loop over single repository
 * calls. ProcessManyManufacturerXML is a bulk alternative: it serializes a whole list into one XML
 * string, sends it to the repository once and returns the repository's list. Search reads
 * positional slots from a WCFSearchParameter. It combines operators with texts for the four
 * name-like fields and narrows the division id to a short.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Sql;
using System.Data.SqlClient;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ManufacturerDataController : IDALDataController<Manufacturer>
    {
        /// <summary>
        /// Assigned once by the static constructor and used by every method and instance.
        /// </summary>
        private static DataAccess.ManufacturerRepository repository;

        static ManufacturerDataController()
        {
            repository = new DataAccess.ManufacturerRepository("Oblavan");
        }            

        #region IDALDataController<Manufacturer> Members

        public Manufacturer GetOne(int iD)
        {
            return repository.GetManufacturerByManufacturerID(iD);
        }

        /// <summary>
        /// Returns one entry per id, in input order; duplicates are looked up again, an empty list
        /// returns an empty list, and a null list throws a plain Exception.
        /// </summary>
        public List<Manufacturer> GetMany(List<int> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for Manufacturer.GetMany."); }

            List<Manufacturer> result = new List<Manufacturer>();

            foreach (int item in iD)
            {
                result.Add(repository.GetManufacturerByManufacturerID(item));
            }

            return result;
        }

        public List<Manufacturer> GetAll()
        {
            return repository.GetAllFromManufacturer();
        }

        public Manufacturer InsertOne(Manufacturer domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Every item is added and then appended to the result in turn; if Add throws, the
        /// exception leaves the method, no list is returned and the remaining items are not
        /// processed.
        /// </summary>
        public List<Manufacturer> InsertMany(List<Manufacturer> domainObject)
        {
            List<Manufacturer> result = new List<Manufacturer>();

            foreach (Manufacturer item in domainObject)
            {
                repository.Add(item);

                result.Add(item); //Add the added items to the return list
            }

            return result;
        }

        public void UpdateOne(Manufacturer domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Manufacturer> domainObject)
        {
            foreach (Manufacturer item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only ManufacturerID is used to choose the record to remove.
        /// </summary>
        public void DeleteOne(Manufacturer domainObject)
        {
            repository.Remove(domainObject.ManufacturerID);
        }

        public void DeleteMany(List<Manufacturer> domainObject)
        {
            foreach (Manufacturer item in domainObject)
            {
                repository.Remove(item.ManufacturerID);
            }
        }

        /// <summary>
        /// Produces a Manufacturers root with one Manufacturer element per item, its children in
        /// the append order below. An empty list yields only the root tags, a null list throws at
        /// the foreach, and the repository receives the finished string in a single call.
        /// </summary>
        public List<Manufacturer> ProcessManyManufacturerXML(List<Manufacturer> items)
        {
            // The builder's initial content opens the root with no trailing line break; each
            // AppendLine after it ends with Environment.NewLine.
            System.Text.StringBuilder sbXml = new System.Text.StringBuilder("<Manufacturers>");

            foreach (Manufacturer item in items)
            {
                sbXml.AppendLine("<Manufacturer>");
                sbXml.AppendLine("<ManufacturerID>" + item.ManufacturerID.ToString() + "</ManufacturerID>");
                // The four free-text fields run through Global.ReplaceSepciaCharacterXML before
                // going between their tags; the id fields are written directly with ToString.
                sbXml.AppendLine("<ManufacturerName>" + Global.ReplaceSepciaCharacterXML(item.ManufacturerName) + "</ManufacturerName>");
                sbXml.AppendLine("<ManufacturerDescription>" + Global.ReplaceSepciaCharacterXML(item.ManufacturerDescription) + "</ManufacturerDescription>");
                sbXml.AppendLine("<ManufacturerCode>" + Global.ReplaceSepciaCharacterXML(item.ManufacturerCode) + "</ManufacturerCode>");
                sbXml.AppendLine("<ManufacturerType>" + Global.ReplaceSepciaCharacterXML(item.ManufacturerType) + "</ManufacturerType>");

                // Active is nullable: no value gives an empty element, otherwise bool.ToString
                // writes True or False.
                if (!item.Active.HasValue)
                {
                    sbXml.AppendLine("<Active></Active>");
                }
                else
                {
                    sbXml.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                }
                // An absent Flags value still emits an empty element, keeping the tag set the same
                // for every record.
                if (!item.Flags.HasValue)
                {
                    sbXml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sbXml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                sbXml.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                sbXml.AppendLine("<DivisionID>" + item.DivisionID.ToString() + "</DivisionID>");
                if (!item.CreatedOn.HasValue)
                {
                    sbXml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Invariant culture with a 12-hour hh and a tt marker: 09:30:00 in the morning
                    // becomes 09:30:00 AM and 21:30:00 becomes 09:30:00 PM, so only the tt part
                    // tells them apart.
                    sbXml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sbXml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // LastUpdatedOn follows the same rule as CreatedOn: an empty element when missing,
                // the same 12-hour invariant format when present.
                if (!item.LastUpdatedOn.HasValue)
                {
                    sbXml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sbXml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sbXml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // ActionRequired differs from the other text fields: null and empty both give an
                // empty element, and only non-empty text runs through
                // Global.ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                     sbXml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sbXml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                sbXml.AppendLine("</Manufacturer>");
            }

            sbXml.AppendLine("</Manufacturers>");

            return repository.ProcessManyManufacturerXML(sbXml.ToString());
        }

        /// <summary>
        /// Active comes from SearchObjects[0] as a boxed value: null gives no filter value, a boxed
        /// bool passes through, and any other type throws InvalidCastException. SearchInts 0 to 8
        /// and SearchStrings 0 to 4 are read at the fixed positions below.
        /// </summary>
        public List<Manufacturer> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            ///Active
            bool? ActiveSearch = (bool?)domainObject.SearchObjects[0];

            ///ManufacturerID
            int? ManufacturerIDSearch = domainObject.SearchInts[0];
            ///LocationID
            int? LocationIDSearch = domainObject.SearchInts[1];
            ///DivisionID
            int? DivisionIDSearch = domainObject.SearchInts[2];
            ///ManufacturerName
            int? ManufacturerNameSearchOperator = domainObject.SearchInts[3];
            ///ManufacturerDescription
            int? ManufacturerDescriptionSearchOperator = domainObject.SearchInts[4];
            ///ManufacturerCode
            int? ManufacturerCodeSearchOperator = domainObject.SearchInts[5];
            ///ManufacturerType
            int? ManufacturerTypeSearchOperator = domainObject.SearchInts[6];
            ///Flags
            int? FlagsSearch = domainObject.SearchInts[7];
            ///CreatedOn
            int? CreatedOnSearchOperator = domainObject.SearchInts[8];
            ///ManufacturerName
            string ManufacturerNameSearch = domainObject.SearchStrings[0];
            ///ManufacturerDescription
            string ManufacturerDescriptionSearch = domainObject.SearchStrings[1];
            ///ManufacturerCode
            string ManufacturerCodeSearch = domainObject.SearchStrings[2];
            ///ManufacturerType
            string ManufacturerTypeSearch = domainObject.SearchStrings[3];
            ///CreatedBy
            string CreatedBySearch = domainObject.SearchStrings[4];

            // Name, Description, Code and Type each pass their operator and text together through
            // SearchHelper.StringOp. DivisionID is cast to short?, which in the default unchecked
            // context wraps values outside the short range, so 70000 becomes 4464. The CreatedOn
            // operator and CreatedBy text go on separately.
            return repository.GetManufacturerSearch(ManufacturerIDSearch, SearchHelper.StringOp(ManufacturerNameSearchOperator, ManufacturerNameSearch), SearchHelper.StringOp(ManufacturerDescriptionSearchOperator, ManufacturerDescriptionSearch), SearchHelper.StringOp(ManufacturerCodeSearchOperator, ManufacturerCodeSearch), SearchHelper.StringOp(ManufacturerTypeSearchOperator, ManufacturerTypeSearch), ActiveSearch, LocationIDSearch, (short?)DivisionIDSearch, FlagsSearch, CreatedOnSearchOperator, CreatedBySearch);
        }

        #endregion
    }
}
