/*
 * Reads and writes Caveat records by passing every call to one CaveatRepository that the static
 * constructor creates and all instances share. The list versions of the CRUD methods call the
 * repository once per element, in list order, so a list of n items costs n repository calls. The
 * XML method turns a whole list into one document, with one element per record, and sends that
 * string to the repository in a single call. Search reads values by fixed position from the arrays
 * of a WCFSearchParameter. It combines some of those values through SearchHelper.StringOp and
 * passes all of them by position to the repository's search.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.ServiceObjects;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    public class CaveatDataController : IDALDataController<Caveat>
    {
        static CaveatRepository repository;

        /// <summary>
        /// The static constructor runs once per app domain, so every controller instance and thread
        /// uses the same repository built on the "Oblavan" connection.
        /// </summary>
        static CaveatDataController()
        {
            repository = new CaveatRepository("Oblavan");
        }

        #region Standard CRUD
        /// <summary>
        /// Looks up one record by key and returns whatever the repository gives for that ID,
        /// unchanged, including for an ID that does not exist.
        /// </summary>
        public Caveat GetOne(int iD)
        {
            return repository.GetCaveatByCaveatID(iD);
        }

        public List<Caveat> GetMany(List<int> iD)
        {
            // A null list throws. An empty list returns an empty list without calling the
            // repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Caveat.GetMany.");
            }
            else
            {
                var items = new List<Caveat>();
                // Each ID costs one repository call, and the results keep the input order. A
                // duplicate ID is fetched and added twice, so [5, 5, 8] gives three entries.
                foreach (var i in iD)
                {
                    items.Add(repository.GetCaveatByCaveatID(i));
                }
                return items;
            }
        }

        public List<Caveat> GetAll()
        {
            return repository.GetAllFromCaveat();
        }

        public List<Caveat> GetCaveatsByCaveatIDs(List<int> caveatIds)
        {
            // Joins the IDs into one comma-separated string, so [3, 7, 9] becomes "3,7,9" and the
            // repository is called once for the whole set instead of once per ID. A null list
            // makes String.Join throw ArgumentNullException.
            var ids = String.Join($",", caveatIds);
            return repository.GetCaveatsByCaveatIDs(ids);
        }

        public List<Caveat> GetCaveatsByReportingTemplateIDs(List<int> reportingTemplateIds)
        {
            // Uses the same joining as above, so the repository receives one comma-separated
            // string of template IDs.
            var ids = String.Join($",", reportingTemplateIds);
            return repository.GetCaveatsByReportingTemplateIDs(ids);
        }

        public Caveat InsertOne(Caveat domainObject)
        {
            repository.Add(domainObject);
            // Returns the same reference it was given, so the caller sees any change that Add
            // makes to the object.
            return domainObject;
        }

        public List<Caveat> InsertMany(List<Caveat> domainObject)
        {
            var items = new List<Caveat>();
            // Items are added one at a time in list order. If Add throws partway through, the
            // earlier items have already been passed to the repository, and the exception
            // propagates without a list being returned.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                items.Add(item);
            }
            return items;
        }

        public void UpdateOne(Caveat domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Caveat> domainObject)
        {
            foreach (var item in domainObject)
            {
                // Each item gets its own Save call, so a failure stops the loop after the earlier
                // items have already been saved.
                repository.Save(item);
            }
        }

        public void DeleteOne(Caveat domainObject)
        {
            // Only CaveatID is read, so the other fields of the object make no difference. A null
            // object throws NullReferenceException.
            repository.Remove(domainObject.CaveatID);
        }

        public void DeleteMany(List<Caveat> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.CaveatID);
            }
        }
        #endregion

        #region XML

        /// <summary>
        /// Performs a partial update of the selected CaveatS
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<Caveat> ProcessManyCaveatXML(List<Caveat> items)
        {
            #region XML Construction
            // The root start tag is the builder's initial text, so the first child element follows
            // on the same line. An empty list still produces an empty root element, and that
            // element is sent to the repository. A null list throws when the loop enumerates it.
            StringBuilder xml = new StringBuilder("<Caveats>");

            foreach (var item in items)
            {
                xml.AppendLine("<Caveat>");

                xml.AppendLine("<CaveatID>" + item.CaveatID.ToString() + "</CaveatID>");

                // Text values pass through Global.ReplaceSepciaCharacterXML before they go between
                // the tags, and they go in exactly as that function returns them. Nullable values
                // are written with ToString directly.
                xml.AppendLine("<CaveatCode>" + Global.ReplaceSepciaCharacterXML(item.CaveatCode) + "</CaveatCode>");

                xml.AppendLine("<CaveatDescription>" + Global.ReplaceSepciaCharacterXML(item.CaveatDescription) + "</CaveatDescription>");

                xml.AppendLine("<CaveatText>" + Global.ReplaceSepciaCharacterXML(item.CaveatText) + "</CaveatText>");

                // A nullable field with no value is written as an empty element, not left out, so
                // every record carries the same tags. With a value of 12 the line reads
                // <DivisionID>12</DivisionID>.
                if (item.DivisionID.HasValue == false)
                {
                    xml.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    xml.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                }

                if (item.LocationID.HasValue == false)
                {
                    xml.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    xml.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                }

                xml.AppendLine("<CaveatType>" + Global.ReplaceSepciaCharacterXML(item.CaveatType) + "</CaveatType>");

                xml.AppendLine("<CaveatSubType>" + Global.ReplaceSepciaCharacterXML(item.CaveatSubType) + "</CaveatSubType>");

                if (item.Active.HasValue == false)
                {
                    xml.AppendLine("<Active></Active>");
                }
                else
                {
                    xml.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                }

                if (item.Sequence.HasValue == false)
                {
                    xml.AppendLine("<Sequence></Sequence>");
                }
                else
                {
                    xml.AppendLine("<Sequence>" + item.Sequence.Value.ToString() + "</Sequence>");
                }

                if (item.Flags.HasValue == false)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }

                if (item.CreatedOn.HasValue == false)
                {
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // The "hh ... tt" pattern gives a 12-hour clock with an AM/PM marker, e.g.
                    // 2021-03-04 14:05:09 becomes "2021-03-04 02:05:09 PM". The text uses the
                    // invariant culture's AM/PM designators, so the receiving side has to parse that
                    // same form.
                    xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (item.LastUpdatedOn.HasValue == false)
                {
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Uses the same pattern as CreatedOn. The midnight hour prints as 12, so
                    // 00:30:00 becomes "12:30:00 AM".
                    xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");


                // ActionRequired and JSONData skip the replace call when they are null or empty
                // and write an empty element. The earlier text fields always go through the call.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                if (string.IsNullOrEmpty(item.JSONData))
                {
                    xml.AppendLine("<JSONData></JSONData>");
                }
                else
                {
                    xml.AppendLine("<JSONData>" + Global.ReplaceSepciaCharacterXML(item.JSONData) + "</JSONData>");
                }

                xml.AppendLine("</Caveat>");
            }

            xml.AppendLine("</Caveats>");

            var xmlString = xml.ToString();
            #endregion
            // The whole batch goes to the repository in one call, and the list the repository
            // returns is what the caller receives.
            return repository.ProcessManyCaveatXML(xmlString);
        }
        #endregion


        #region Entity Searches
        
        public List<Caveat> Search(WCFSearchParameter domainObject)
        {
            // Entries are read by fixed position with no length checks. The call throws
            // IndexOutOfRangeException if SearchObjects is empty, SearchInts has fewer than 11
            // entries or SearchStrings has fewer than 6. The first object must be a boolean or
            // null, or the cast throws InvalidCastException.
            var sysadmin = (bool?)domainObject.SearchObjects[0];

            var CaveatIDSearchOp = domainObject.SearchInts[0];
            var CaveatIDSearchTerm = domainObject.SearchInts[1];
            var ActiveSearchOp = domainObject.SearchInts[2];
            var DivisionIDSearchOp = domainObject.SearchInts[3];
            var LocationIDSearchOp = domainObject.SearchInts[4];
            var CreatedOnSearchOp = domainObject.SearchInts[5];
            var LastUpdatedOnSearchOp = domainObject.SearchInts[6];
            var CreatedByUserIDSearchOp = domainObject.SearchInts[7];
            var LastUpdatedByUserIDSearchOp = domainObject.SearchInts[8];
            var CaveatTypeSearchOp = domainObject.SearchInts[9];
            var CaveatSubTypeSearchOp = domainObject.SearchInts[10];

            var CaveatCodeSearchOp = domainObject.SearchStrings[0];
            var CaveatCodeSearchTerm1 = domainObject.SearchStrings[1];
            var CaveatCodeSearchTerm2 = domainObject.SearchStrings[2];
            var CaveatDescriptionSearchOp = domainObject.SearchStrings[3];
            var CaveatDescriptionSearchTerm = domainObject.SearchStrings[4];
            var CaveatTextSearchTerm = domainObject.SearchStrings[5];
            
            // Arguments reach the repository's parameters by position only, so moving any line
            // here changes which value lands in which parameter. Several pairs of an int entry and
            // a string entry are first combined through SearchHelper.StringOp.
            var items = repository.GetCaveatSearch
                (
                    CaveatIDSearchOp,
                    SearchHelper.StringOp(CreatedOnSearchOp, CaveatCodeSearchOp), SearchHelper.StringOp(LastUpdatedOnSearchOp, CaveatCodeSearchTerm1),
                    (short?)CaveatIDSearchTerm,
                    ActiveSearchOp,
                    SearchHelper.StringOp(CreatedByUserIDSearchOp, CaveatCodeSearchTerm2),
                    SearchHelper.StringOp(LastUpdatedByUserIDSearchOp, CaveatDescriptionSearchOp),
                    sysadmin,
                    (short?)DivisionIDSearchOp,
                    LocationIDSearchOp,
                    CaveatTypeSearchOp,
                    CaveatSubTypeSearchOp,
                    CaveatDescriptionSearchTerm,
                    CaveatTextSearchTerm
                );
          
            return items;
        }
        #endregion

    }
}
