/*
 * Provides create, read, update, delete, bulk XML and search operations for accreditation bodies
 * by passing each call to one repository built in the static constructor. Read methods return the
 * repository's results directly. The list variants loop and call the single-item repository method
 * once per element, in list order. ProcessManyAccreditationBodyXML flattens a list of entities
 * into one XML string and hands it to the repository in a single call. Search unpacks positional
 * slots from a WCFSearchParameter and pairs the name-like text filters with their operators
 * through SearchHelper.StringOp before querying.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AccreditationBodyDataController : IDALDataController<AccreditationBody>
    {
        #region Class variables

        /// <summary>
        /// A single repository is shared by every controller instance and every call. It is
        /// assigned only in the static constructor, so if that constructor throws, every later use
        /// of the type fails with a TypeInitializationException.
        /// </summary>
        private static AccreditationBodyRepository repository;
        #endregion Class variables

        #region Static constructor
        /// <summary>
        /// Static constructor
        /// </summary>
        static AccreditationBodyDataController()
        {
            // Runs once per application domain, before first use of the class. The repository is
            // built from the name "Oblavan".
            repository = new AccreditationBodyRepository("Oblavan");
        }
        #endregion Static constructor

        /// <summary>
        /// Returns whatever the repository yields for the given id; no check or fallback is applied
        /// here.
        /// </summary>
        public AccreditationBody GetOne(int iD)
        {
            return repository.GetAccreditationBodyByAccreditationBodyID(iD);
        }

        /// <summary>
        /// Looks up each id separately, with one repository call per element, and keeps the input
        /// order. A repeated id therefore yields the same body twice, an empty list returns an
        /// empty result without touching the repository, and a null list throws.
        /// </summary>
        public List<AccreditationBody> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for AccreditationBody.GetMany.");
            List<AccreditationBody> retAccreditationBody = new List<AccreditationBody>();

            foreach (int accreditationBodyID in iD)
                retAccreditationBody.Add(repository.GetAccreditationBodyByAccreditationBodyID(accreditationBodyID));
            return retAccreditationBody;
        }

        /// <summary>
        /// Passes the id string unchanged to the repository, which alone decides its format; unlike
        /// the list overload, there is no null check here.
        /// </summary>
        public List<AccreditationBody> GetMany(string ids)
        {
            return repository.GetManyAccreditationBodyByAccreditationBodyIDs(ids);
        }

        public List<AccreditationBody> GetAll()
        {
            return repository.GetAllFromAccreditationBody();
        }
    
        /// <summary>
        /// Returns the same instance it was given after Add rather than reading it back, so
        /// whatever Add changes on the object is what the caller sees.
        /// </summary>
        public AccreditationBody InsertOne(AccreditationBody domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds one item at a time with no rollback here. If Add throws partway through, earlier
        /// items are already added, the exception propagates and the partly built return list is
        /// lost.
        /// </summary>
        public List<AccreditationBody> InsertMany(List<AccreditationBody> domainObject)
        {
            List<AccreditationBody> ret = new List<AccreditationBody>();
            foreach(AccreditationBody o in domainObject)
            {
                repository.Add(o);
                ret.Add(o);
            }
            return ret;
        }

        public void UpdateOne(AccreditationBody domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves each item in its own repository call, in list order; a failure stops the loop with
        /// earlier saves already applied.
        /// </summary>
        public void UpdateMany(List<AccreditationBody> domainObject)
        {
            foreach(AccreditationBody o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Only AccreditationBodyID is used; the object's other fields do not affect the delete.
        /// </summary>
        public void DeleteOne(AccreditationBody domainObject)
        {
            repository.Remove(domainObject.AccreditationBodyID);
        }

        public void DeleteMany(List<AccreditationBody> domainObject)
        {
            foreach(AccreditationBody o in domainObject)
            {
                repository.Remove(o.AccreditationBodyID);
            }
        }

        /// <summary>
        /// Builds one document rooted at AccreditationBodys, with one AccreditationBody element per
        /// item, sends it to the repository in a single call and returns its result. Text fields go
        /// through Global.ReplaceSepciaCharacterXML, while numeric, boolean and logo values are
        /// written with ToString and are not escaped.
        /// </summary>
        public List<AccreditationBody> ProcessManyAccreditationBodyXML(List<AccreditationBody> items)
        {
            // The opening root tag goes in through the constructor without a line break, so the
            // first AppendLine puts the first item tag on the same line as the root.
            StringBuilder xml = new StringBuilder("<AccreditationBodys>");

            foreach (AccreditationBody item in items)
            {
                xml.AppendLine("<AccreditationBody>");
                xml.AppendLine("<AccreditationBodyID>" + item.AccreditationBodyID.ToString() + "</AccreditationBodyID>");
                xml.AppendLine("<AccreditationBodyName>" + Global.ReplaceSepciaCharacterXML(item.AccreditationBodyName) + "</AccreditationBodyName>");
                xml.AppendLine("<Country>" + Global.ReplaceSepciaCharacterXML(item.Country) + "</Country>");
                xml.AppendLine("<AccreditationBodyDescription>"+Global.ReplaceSepciaCharacterXML(item.AccreditationBodyDescription) + "</AccreditationBodyDescription>");
                // A null nullable field is written as an empty element rather than left out, so
                // every item carries the same set of child elements.
                if (item.AccreditationLogo == null)
                    xml.AppendLine("<AccreditationLogo></AccreditationLogo>");
                else
                    xml.AppendLine("<AccreditationLogo>" + item.AccreditationLogo.ToString() + "</AccreditationLogo>");
                xml.AppendLine("<AccreditationLogoText>" + Global.ReplaceSepciaCharacterXML(item .AccreditationLogoText) + "</AccreditationLogoText>");
                // The invariant culture keeps a dot as the decimal separator, so 0.5 is written as
                // 0.5 even where the current culture would write 0,5.
                if (item.DefaultMinReportThreshold == null)
                    xml.AppendLine("<DefaultMinReportThreshold></DefaultMinReportThreshold>");
                else
                    xml.AppendLine("<DefaultMinReportThreshold>" + item.DefaultMinReportThreshold.Value.ToString(CultureInfo.InvariantCulture) + "</DefaultMinReportThreshold>");
                if(item.Active == null)
                    xml.AppendLine("<Active></Active>");
                else
                    xml.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                if (item.Flags == null)
                    xml.AppendLine("<Flags></Flags>");
                else
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                // The 12-hour pattern with tt writes 14:05:09 as 02:05:09 PM, always with English
                // AM/PM markers because of the invariant culture.
                if(item.CreatedOn == null)
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if(item.LastUpdatedOn == null)
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Null and empty ActionRequired both produce an empty element; only non-empty text
                // is escaped and written.
                if (String.IsNullOrEmpty(item.ActionRequired))
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xml.AppendLine("</AccreditationBody>");

            }
            xml.AppendLine("</AccreditationBodys>");
            return repository.ProcessManyAccreditationBodyXML(xml .ToString ());
        }

        /// <summary>
        /// Reads filters from fixed positions. SearchObjects 0 and 1 hold Flags and Active, and
        /// SearchStrings 0 to 4 hold the text values. SearchInts holds the id at 0, the threshold
        /// operator at 1 and the remaining operators at 2 to 7. If any of these slots is missing,
        /// the method throws.
        /// </summary>
        public List<AccreditationBody> Search(WCFSearchParameter domainObject)
        {
            // These casts unbox the stored objects. A null slot becomes a null filter, while a
            // value of any other boxed type, such as an int in the Flags slot, throws an
            // InvalidCastException.
            decimal? Flags = (decimal?)domainObject.SearchObjects[0];
            bool? Active = (bool?)domainObject.SearchObjects[1];
            
            int? AccreditationBodyID = domainObject.SearchInts[0];
            int? AccreditationBodyNameOp = domainObject.SearchInts[2];
            int? CountryOp = domainObject.SearchInts[3];
            int? AccreditationBodyDescriptionOp = domainObject.SearchInts[4];
            int? AccreditationLogoTextOp = domainObject.SearchInts[5];
            // The threshold operator sits at SearchInts index 1, ahead of the string operators at
            // 2 to 5, even though it is passed to the repository after them.
            int? DefaultMinReportThresholdOp = domainObject.SearchInts[1];
            int? CreatedOnOp = domainObject.SearchInts[6];
            int? LastUpdatedOnOp = domainObject.SearchInts[7];
            string AccreditationBodyName = domainObject.SearchStrings[0];
            string Country = domainObject.SearchStrings[1];
            string AccreditationBodyDescription = domainObject.SearchStrings[2];
            string AccreditationLogoText = domainObject.SearchStrings[3];
            string ActionRequired = domainObject.SearchStrings[4];
            

            // Each name-like string is paired with its operator by SearchHelper.StringOp before
            // the call. DefaultMinReportThresholdOp, CreatedOnOp and LastUpdatedOnOp go through as
            // bare operators with no accompanying value, and ActionRequired is passed as raw text.
            List<AccreditationBody> retAccreditationBodys =
                repository.GetAccreditationBodySearch(
                AccreditationBodyID
                ,    SearchHelper.StringOp(AccreditationBodyNameOp, AccreditationBodyName)
                ,    SearchHelper.StringOp(CountryOp, Country)
                ,    SearchHelper.StringOp(AccreditationBodyDescriptionOp, AccreditationBodyDescription)
                ,    SearchHelper.StringOp(AccreditationLogoTextOp, AccreditationLogoText)
                ,    Flags
                ,    Active
                ,    DefaultMinReportThresholdOp
                ,    CreatedOnOp
                ,    LastUpdatedOnOp
                ,    ActionRequired
                 );

            return retAccreditationBodys;
        }
    }
}
