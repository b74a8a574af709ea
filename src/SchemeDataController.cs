/*
 * Exposes Scheme records through the same CRUD shape as the other data controllers, with every
 * call going to one shared repository. Besides single-row reads and writes, it can turn a list of
 * schemes into one XML document and hand that to the repository in a single call. The repository's
 * result list is then returned. The search methods unpack a positional WCFSearchParameter into the
 * repository's long search signature. Some integer slots are paired with text slots through
 * SearchHelper.StringOp, and the others are passed on directly.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Web;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SchemeDataController : IDALDataController<Scheme>
    {
        /// <summary>
        /// Created once in the static constructor and shared by all instances of the controller.
        /// </summary>
        private static SchemeRepository repository;
        static SchemeDataController()
        {
            repository = new SchemeRepository("Oblavan");
        }

        #region Read

        public Scheme GetOne(int iD)
        {
            return repository.GetSchemeBySchemeID(iD);
        }

        /// <summary>
        /// A null list throws, and an empty list yields an empty result. Each ID is fetched
        /// separately in input order, and duplicates are returned once per occurrence.
        /// </summary>
        public List<Scheme> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Scheme.GetMany.");
            }
            var resultList = new List<Scheme>();
            foreach (var item in iD)
            {
                resultList.Add(repository.GetSchemeBySchemeID(item));
            }
            return resultList;
        }

        public List<Scheme> GetAll()
        {
            return repository.GetAllFromScheme();
        }

        /// <summary>
        /// The IDs arrive as one string and are passed unchanged to the repository. The optional
        /// transaction lets a caller run this read inside work it has already opened, and null is
        /// passed on as is.
        /// </summary>
        public List<Scheme> GetManySchemesBySchemeIDs(string schemeIds,  System.Data.Common.DbTransaction dbTransaction = null)
        {
            return repository.GetManySchemesBySchemeIDs(schemeIds, dbTransaction);
        }

        #endregion

        #region Write

        public Scheme InsertOne(Scheme domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds and collects items in list order; an exception from Add ends the loop, so later
        /// items are neither added nor returned.
        /// </summary>
        public List<Scheme> InsertMany(List<Scheme> domainObject)
        {
            var returnlist = new List<Scheme>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnlist.Add(item);
            }
            return returnlist;
        }

        public void UpdateOne(Scheme domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Scheme> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Deletion is keyed on SchemeID alone.
        /// </summary>
        public void DeleteOne(Scheme domainObject)
        {
            repository.Remove(domainObject.SchemeID);
        }

        public void DeleteMany(List<Scheme> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.SchemeID);
            }
        }

        /// <summary>
        /// Builds a &lt;Schemes&gt; root with one &lt;Scheme&gt; per item, whose children always
        /// appear in the same fixed order. The builder starts with "&lt;Schemes&gt;" and no
        /// newline, so the first item's tag follows it directly: "&lt;Schemes&gt;&lt;Scheme&gt;"
        /// then a line break. An empty list produces just "&lt;Schemes&gt;&lt;/Schemes&gt;" plus a
        /// line break. The whole string goes to the repository in one call.
        /// </summary>
        public List<Scheme> ProcessManySchemeXML(List<Scheme> items)
        {
            var schemeXML = new StringBuilder("<Schemes>");

            foreach (var item in items)
            {
                schemeXML.AppendLine("<Scheme>");
                // SchemeID and LocationID are written without a null check, unlike the nullable
                // fields below.
                schemeXML.AppendLine("<SchemeID>" + item.SchemeID.ToString() + "</SchemeID>");
                schemeXML.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                // Text fields go through Global.ReplaceSepciaCharacterXML before they are placed
                // between tags.
                schemeXML.AppendLine("<SchemeName>" + Global.ReplaceSepciaCharacterXML(item.SchemeName) + "</SchemeName>");
                // Nullable values that have no value become an empty element such as
                // <Active></Active>, so every child tag is present for every scheme.
                if (item.Active == null)
                    schemeXML.AppendLine("<Active></Active>");
                else
                    schemeXML.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                // "hh ... tt" is a 12-hour clock with a designator, so 14:05 becomes "02:05:00 PM".
                // The designator text follows the invariant culture.
                if (item.LastUpdatedOn == null)
                    schemeXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    schemeXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                schemeXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Uses the same 12-hour invariant format as LastUpdatedOn, so both timestamps read
                // alike.
                if (item.CreatedOn == null)
                    schemeXML.AppendLine("<CreatedOn></CreatedOn>");
                else
                    schemeXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                schemeXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.Flags == null)
                    schemeXML.AppendLine("<Flags></Flags>");
                else
                    schemeXML.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                if (item.ParentID == null)
                    schemeXML.AppendLine("<ParentID></ParentID>");
                else
                    schemeXML.AppendLine("<ParentID>" + item.ParentID.Value.ToString() + "</ParentID>");
                // The invariant culture fixes the decimal separator, so a value of 1.5 is written
                // as "1.5" even when the thread culture would give "1,5". ETV and HTV below are
                // formatted the same way.
                if (item.Variation == null)
                    schemeXML.AppendLine("<Variation></Variation>");
                else
                    schemeXML.AppendLine("<Variation>" + item.Variation.Value.ToString(CultureInfo.InvariantCulture) + "</Variation>");
                schemeXML.AppendLine("<CostCode>" + Global.ReplaceSepciaCharacterXML(item.CostCode) + "</CostCode>");
                schemeXML.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(item.DigestCode) + "</DigestCode>");
                schemeXML.AppendLine("<LabelAbbr>" + Global.ReplaceSepciaCharacterXML(item.LabelAbbr) + "</LabelAbbr>");
                if (item.CostItemID == null)
                    schemeXML.AppendLine("<CostItemID></CostItemID>");
                else
                    schemeXML.AppendLine("<CostItemID>" + item.CostItemID.Value.ToString() + "</CostItemID>");
                schemeXML.AppendLine("<StandardRevNo>" + Global.ReplaceSepciaCharacterXML(item.StandardRevNo) + "</StandardRevNo>");
                schemeXML.AppendLine("<VersionNo>" + Global.ReplaceSepciaCharacterXML(item.VersionNo) + "</VersionNo>");
                schemeXML.AppendLine("<VersionStatus>" + Global.ReplaceSepciaCharacterXML(item.VersionStatus) + "</VersionStatus>");
                if (item.ETV == null)
                    schemeXML.AppendLine("<ETV></ETV>");
                else
                    schemeXML.AppendLine("<ETV>" + item.ETV.Value.ToString(CultureInfo.InvariantCulture) + "</ETV>");
                schemeXML.AppendLine("<ETVUnit>" + Global.ReplaceSepciaCharacterXML(item.ETVUnit) + "</ETVUnit>");
                if (item.HTV == null)
                    schemeXML.AppendLine("<HTV></HTV>");
                else
                    schemeXML.AppendLine("<HTV>" + item.HTV.Value.ToString(CultureInfo.InvariantCulture) + "</HTV>");
                schemeXML.AppendLine("<HTVUnit>" + Global.ReplaceSepciaCharacterXML(item.HTVUnit) + "</HTVUnit>");
                if (item.LabSectionID == null)
                    schemeXML.AppendLine("<LabSectionID></LabSectionID>");
                else
                    schemeXML.AppendLine("<LabSectionID>" + item.LabSectionID.Value.ToString() + "</LabSectionID>");
                schemeXML.AppendLine("<SchemeDescription>" + Global.ReplaceSepciaCharacterXML(item.SchemeDescription) + "</SchemeDescription>");
                schemeXML.AppendLine("<ReportedName>" + Global.ReplaceSepciaCharacterXML(item.ReportedName) + "</ReportedName>");
                // Unlike the other text fields, a null or empty ActionRequired is caught before
                // the escape helper, giving <ActionRequired></ActionRequired> without calling it.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    schemeXML.AppendLine("<ActionRequired></ActionRequired>");
                else
                    schemeXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                schemeXML.AppendLine("<ExternalSystemID>" + Global.ReplaceSepciaCharacterXML(item.ExternalSystemID) + "</ExternalSystemID>");

                schemeXML.AppendLine("</Scheme>");
            }
            // Closes the root only after every item has been appended; the repository receives the
            // finished document.
            schemeXML.AppendLine("</Schemes>");

            return repository.ProcessManySchemeXML(schemeXML.ToString());
        }
        #endregion

        #region unique

        /// <summary>
        /// Passes the scheme, the element IDs and the change method string straight to the
        /// repository.
        /// </summary>
        public void UpdateVariantStructureChange(int schemeID, List<int> schemeElementIDs, string changeMethod)
        {
            repository.UpdateVariantStructureChange(schemeID, schemeElementIDs, changeMethod);
        }

        /// <summary>
        /// Reads fixed positions: SearchObjects[0], SearchInts[0] to [20] and SearchStrings[0] to
        /// [14]. Shorter collections cause an index error before any query runs. Integer slots F to
        /// N, T and U are paired with text fields through SearchHelper.StringOp. HTV,
        /// VersionStatus, DigestCode and ExternalSystemID are sent as raw text, while the remaining
        /// integers are passed directly.
        /// </summary>
        public List<Scheme> Search(WCFSearchParameter domainObject)
        {
            // The explicit cast throws if the slot holds something other than a bool or null. A
            // null here passes through as a null filter.
            bool? booleanA = (bool?)domainObject.SearchObjects[0];
            int? integerA = domainObject.SearchInts[0];
            int? integerB = domainObject.SearchInts[1];
            int? integerC = domainObject.SearchInts[2];
            int? integerD = domainObject.SearchInts[3];
            int? integerE = domainObject.SearchInts[4];
            int? integerF = domainObject.SearchInts[5];
            int? integerG = domainObject.SearchInts[6];
            int? integerH = domainObject.SearchInts[7];
            int? integerI = domainObject.SearchInts[8];
            int? integerJ = domainObject.SearchInts[9];
            int? integerK = domainObject.SearchInts[10];
            int? integerL = domainObject.SearchInts[11];
            int? integerM = domainObject.SearchInts[12];
            int? integerN = domainObject.SearchInts[13];
            int? integerO = domainObject.SearchInts[14];
            int? integerP = domainObject.SearchInts[15];
            int? integerQ = domainObject.SearchInts[16];
            int? integerR = domainObject.SearchInts[17];
            int? integerS = domainObject.SearchInts[18];
            int? integerT = domainObject.SearchInts[19];
            int? integerU = domainObject.SearchInts[20];
            string txt_SchemeID = domainObject.SearchStrings[0];
            string txt_SchemeName = domainObject.SearchStrings[1];
            string txt_ReportedName = domainObject.SearchStrings[2];
            string txt_LabelAbbr = domainObject.SearchStrings[3];
            string txt_CostCode = domainObject.SearchStrings[4];
            string txt_SchemeDescription = domainObject.SearchStrings[5];
            string txt_CreatedBy = domainObject.SearchStrings[6];
            string txt_LastUpdatedBy = domainObject.SearchStrings[7];
            string txt_VersionNumber = domainObject.SearchStrings[8];
            string txt_ETV = domainObject.SearchStrings[9];
            string txt_HTV = domainObject.SearchStrings[10];
            string txt_VersionStatus = domainObject.SearchStrings[11];
            string txt_ActionRequired = domainObject.SearchStrings[12];
            string txt_DigestCode = domainObject.SearchStrings[13];
            string txt_ExternalSystemID = domainObject.SearchStrings[14];

            // Arguments are matched by position, so this order must track the repository's
            // parameter list. integerE is narrowed to Int16?, which in an unchecked context wraps
            // large values, e.g. 40000 becomes -25536.
            var result = repository.GetSchemeSearch(booleanA, integerA, integerB, SearchHelper.StringOp(integerF, txt_SchemeID),
                SearchHelper.StringOp(integerG, txt_SchemeName), integerC, integerD, SearchHelper.StringOp(integerT, txt_ReportedName),
                SearchHelper.StringOp(integerH, txt_LabelAbbr), SearchHelper.StringOp(integerI, txt_CostCode),
                SearchHelper.StringOp(integerJ, txt_SchemeDescription), (Int16?)integerE, SearchHelper.StringOp(integerK, txt_CreatedBy),
                SearchHelper.StringOp(integerL, txt_LastUpdatedBy), SearchHelper.StringOp(integerM, txt_VersionNumber),
                SearchHelper.StringOp(integerN, txt_ETV), txt_HTV, integerO, integerP, integerQ, integerR, integerS,
                txt_VersionStatus, SearchHelper.StringOp(integerU, txt_ActionRequired), txt_DigestCode, txt_ExternalSystemID);
            return result;
        }

        /// <summary>
        /// SearchInts[0] is required: reading .Value on a null slot throws
        /// InvalidOperationException. SearchObjects[0] supplies the optional Active filter, and the
        /// transaction is passed through unchanged.
        /// </summary>
        public List<Scheme> GetSchemeByPreformedHeaderIDSearch(WCFSearchParameter domainObject, System.Data.Common.DbTransaction dbTransaction = null)
        {
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int PreformedHeaderID = domainObject.SearchInts[0].Value;
            return repository.GetSchemeByPreformedHeaderIDSearch(PreformedHeaderID, Active, dbTransaction);
        }
        #endregion

    }
}
