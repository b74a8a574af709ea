/*
 * Handles StandardRevisionToAccreditationBody links, keyed by int, through one repository that the
 * static constructor creates and all instances share. Besides the usual per-item reads and writes,
 * it can remove links by scheme-to-standard-revision ID and division in one repository call.
 * ProcessManyStandardRevisionToAccreditationBodyXML serialises a list into one XML string for a
 * single call and returns the repository's result list. Search pulls one decimal, eight ints and
 * one string from fixed slots and passes them on in one repository search.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardRevisionToAccreditationBodyDataController : IDALDataController<StandardRevisionToAccreditationBody>
    {
        /// <summary>
        /// Static and shared by every instance and thread; this class adds no locking.
        /// </summary>
        private static StandardRevisionToAccreditationBodyRepository repository;
        /// <summary>
        /// Runs once before first use. If it throws, every later use of the class throws a
        /// TypeInitializationException.
        /// </summary>
        static StandardRevisionToAccreditationBodyDataController()
        {
            repository = new StandardRevisionToAccreditationBodyRepository("Oblavan");
        }
        #region GetOne
        /// <summary>
        /// Returns the repository lookup for the int key without checking it.
        /// </summary>
        public StandardRevisionToAccreditationBody GetOne(int iD)
        {
            return repository.GetStandardRevisionToAccreditationBodyByStandardRevisionToAccreditationBodyID(iD);
        }
        /// <summary>
        /// One lookup per id in input order; duplicates are fetched twice, and an empty list makes
        /// no repository call.
        /// </summary>
        public List<StandardRevisionToAccreditationBody> GetMany(List<int> iD)
        {
            // Only a null list is rejected; the ids themselves are not checked.
            if (iD == null)
                throw new Exception("You must supply an id for StandardRevisionToAccreditationBody.GetMany.");

            List<StandardRevisionToAccreditationBody> lstObj = new List<StandardRevisionToAccreditationBody>();
            foreach (int id in iD)
            {
                lstObj.Add(repository.GetStandardRevisionToAccreditationBodyByStandardRevisionToAccreditationBodyID(id));
            }

            return lstObj;
        }
        #endregion

        #region GetAll
        public List<StandardRevisionToAccreditationBody> GetAll()
        {
            return repository.GetAllFromStandardRevisionToAccreditationBody();

        }
        #endregion GetAll

        #region CRUDs
        /// <summary>
        /// Returns the same reference after Add, so the caller sees the repository's changes to it.
        /// </summary>
        public StandardRevisionToAccreditationBody InsertOne(StandardRevisionToAccreditationBody domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Adds items in list order. If one Add throws, earlier items stay added and are not undone
        /// here. A null list throws when the foreach starts.
        /// </summary>
        public List<StandardRevisionToAccreditationBody> InsertMany(List<StandardRevisionToAccreditationBody> domainObject)
        {
            List<StandardRevisionToAccreditationBody> returnList = new List<StandardRevisionToAccreditationBody>();
            foreach (StandardRevisionToAccreditationBody item in domainObject)
            {
                repository.Add(item);
                returnList.Add(item);
            }
            return returnList;
        }

        /// <summary>
        /// The whole object goes to Save unchanged.
        /// </summary>
        public void UpdateOne(StandardRevisionToAccreditationBody domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// One Save per item; a failure ends the loop with earlier saves already made.
        /// </summary>
        public void UpdateMany(List<StandardRevisionToAccreditationBody> domainObject)
        {
            foreach (StandardRevisionToAccreditationBody item in domainObject)
            {
                repository.Save(item);
            }
        }
        /// <summary>
        /// Only the link's own ID is passed to Remove.
        /// </summary>
        public void DeleteOne(StandardRevisionToAccreditationBody domainObject)
        {
            repository.Remove(domainObject.StandardRevisionToAccreditationBodyID);
        }
        /// <summary>
        /// One Remove call per item, in list order.
        /// </summary>
        public void DeleteMany(List<StandardRevisionToAccreditationBody> domainObject)
        {
            foreach (StandardRevisionToAccreditationBody item in domainObject)
            {
                repository.Remove(item.StandardRevisionToAccreditationBodyID);
            }
        }

        /// <summary>
        /// Removes by a pair of values rather than by one link ID. divisionId is forwarded as is,
        /// null included, to the two-argument Remove overload.
        /// </summary>
        public void DeleteBySchemeToStandardRevisionIDAndDivision(int schemeToStandardRevisionID, short? divisionId)
        {
            repository.Remove(schemeToStandardRevisionID, divisionId);
        }

        /// <summary>
        /// Packs every link into one XML batch for a single repository call. The three ID columns
        /// are non-nullable and are always written. Optional values become empty elements, and only
        /// CreatedBy, LastUpdatedBy and ActionRequired are escaped.
        /// </summary>
        public List<StandardRevisionToAccreditationBody> ProcessManyStandardRevisionToAccreditationBodyXML(List<StandardRevisionToAccreditationBody> items)
        {
            // Because the builder starts with the root tag, an empty list still sends an opening
            // and closing root pair to the repository.
            StringBuilder sbXMLDef = new StringBuilder("<StandardRevisionToAccreditationBodys>");
            foreach (StandardRevisionToAccreditationBody item in items)
            {
                sbXMLDef.AppendLine("<StandardRevisionToAccreditationBody>");
                sbXMLDef.AppendLine("<StandardRevisionToAccreditationBodyID>" + item.StandardRevisionToAccreditationBodyID.ToString() + "</StandardRevisionToAccreditationBodyID>");
                sbXMLDef.AppendLine("<SchemeToStandardRevisionID>" + item.SchemeToStandardRevisionID.ToString() + "</SchemeToStandardRevisionID>");
                sbXMLDef.AppendLine("<AccreditationBodyID>" + item.AccreditationBodyID.ToString() + "</AccreditationBodyID>");
                // DivisionID and LocationID become empty elements when null and plain ToString
                // text when set.
                if (item.DivisionID == null)
                    sbXMLDef.AppendLine("<DivisionID></DivisionID>");
                else
                    sbXMLDef.AppendLine("<DivisionID>" + item.DivisionID.ToString() + "</DivisionID>");
                if (item.LocationID == null)
                    sbXMLDef.AppendLine("<LocationID></LocationID>");
                else
                    sbXMLDef.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                // Uses Convert.ToString with the invariant culture, so 0.25 is written as "0.25"
                // even where the current culture would write "0,25". The integer fields above use
                // plain ToString.
                if (item.MinReportThreshold == null)
                    sbXMLDef.AppendLine("<MinReportThreshold></MinReportThreshold>");
                else
                    sbXMLDef.AppendLine("<MinReportThreshold>" + Convert.ToString(item.MinReportThreshold, CultureInfo.InvariantCulture) + "</MinReportThreshold>");
                // Flags is written with plain ToString, or as an empty element when null.
                if (item.Flags == null)
                    sbXMLDef.AppendLine("<Flags></Flags>");
                else
                    sbXMLDef.AppendLine("<Flags>" + item.Flags.ToString() + "</Flags>");
                // Dates follow the 12-hour pattern, so a time of 23:59:59 is written as "11:59:59
                // PM".
                if (item.CreatedOn == null)
                    sbXMLDef.AppendLine("<CreatedOn></CreatedOn>");
                else
                    sbXMLDef.AppendLine("<CreatedOn>" + ((DateTime)item.CreatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                // CreatedBy and LastUpdatedBy are escaped with no null test first.
                sbXMLDef.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                    sbXMLDef.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    sbXMLDef.AppendLine("<LastUpdatedOn>" + ((DateTime)item.LastUpdatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                sbXMLDef.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Both null and an empty ActionRequired give an empty element without calling the
                // escape helper.
                if (String.IsNullOrEmpty(item.ActionRequired))
                    sbXMLDef.AppendLine("<ActionRequired></ActionRequired>");
                else
                    sbXMLDef.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

                sbXMLDef.AppendLine("</StandardRevisionToAccreditationBody>");
            }
            // The closing root ends with a line break, like each appended line.
            sbXMLDef.AppendLine("</StandardRevisionToAccreditationBodys>");

            // The caller receives the repository's returned list, not the items passed in.
            return repository.ProcessManyStandardRevisionToAccreditationBodyXML(sbXMLDef.ToString());
        }
        /// <summary>
        /// Reads SearchObjects[0], SearchInts[0] to [7] and SearchStrings[0] by fixed index, so
        /// shorter collections make the indexing throw. SearchObjects[0] is cast to decimal?, so it
        /// must hold a decimal or null.
        /// </summary>
        public List<StandardRevisionToAccreditationBody> Search(WCFSearchParameter domainObject)
        {
            //Get the searching string here
            //index 0 decimal
            decimal? propMinReportThreshold = (Nullable<decimal>)domainObject.SearchObjects[0];

            //index 0 Int
            int? propStandardRevisionToAccreditationBodyID = domainObject.SearchInts[0];
            // SearchInts[0] to [4] are key criteria; [5] to [7] are RelOpt values passed on as
            // plain ints, with no SearchHelper.StringOp step.
            int? propSchemeToStandardRevisionID = domainObject.SearchInts[1];
            int? propAccreditationBodyID = domainObject.SearchInts[2];
            int? propDivisionID = domainObject.SearchInts[3];
            int? propLocationID = domainObject.SearchInts[4];
            int? propCreatedByRelOpt = domainObject.SearchInts[5];
            int? propLastUpdatedByRelOpt = domainObject.SearchInts[6];
            int? propActionRequiredRelOpt = domainObject.SearchInts[7];

            //index 0 String
            string propActionRequired = domainObject.SearchStrings[0];

            // The (short?) cast keeps null as null. In an unchecked context, a SearchInts[3] value
            // of 40000 wraps to -25536 (40000 - 65536).
            return repository.GetStandardRevisionToAccreditationBodySearch(propStandardRevisionToAccreditationBodyID, propSchemeToStandardRevisionID, propAccreditationBodyID, (short?)propDivisionID, propLocationID, propMinReportThreshold, propCreatedByRelOpt, propLastUpdatedByRelOpt, propActionRequiredRelOpt, propActionRequired);
        }
        #endregion CRUDs


    }
}
