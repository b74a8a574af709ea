using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Linq;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SchemeRepository : Repository<Scheme>
    {
        private readonly SchemeElementRepository elements;

        public SchemeRepository(string databaseName) : base(databaseName, "SchemeID")
        {
            elements = new SchemeElementRepository(databaseName);
        }

        public List<Scheme> GetAllFromScheme()
        {
            return GetAll();
        }

        public List<Scheme> GetManySchemesBySchemeIDs(string schemeIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("SchemeID", schemeIDs, dbTransaction);
        }

        public Scheme GetSchemeBySchemeID(int schemeID)
        {
            return GetOne(schemeID);
        }

        /// <summary>
        /// integerA, integerB, integerC, integerD, integerE, txt_ETV, txt_HTV, integerO, integerP, integerQ, integerR, integerS, txt_ActionRequired, txt_ExternalSystemID name no column of Scheme, so they filter nothing.
        /// </summary>
        public List<Scheme> GetSchemeSearch(bool? active, int? integerA, int? integerB, string schemeID, string schemeName, int? integerC, int? integerD, string reportedName, string labelAbbr, string costCode, string schemeDescription, short? integerE, string createdBy, string lastUpdatedBy, string versionNo, string txt_ETV, string txt_HTV, int? integerO, int? integerP, int? integerQ, int? integerR, int? integerS, string versionStatus, string txt_ActionRequired, string digestCode, string txt_ExternalSystemID)
        {
            return Search(new { active, integerA, integerB, schemeID, schemeName, integerC, integerD, reportedName, labelAbbr, costCode, schemeDescription, integerE, createdBy, lastUpdatedBy, versionNo, txt_ETV, txt_HTV, integerO, integerP, integerQ, integerR, integerS, versionStatus, txt_ActionRequired, digestCode, txt_ExternalSystemID });
        }

        public List<Scheme> ProcessManySchemeXML(string xml)
        {
            return ProcessXML(xml);
        }

        /// <summary>
        /// The schemes that the preformed header's detail elements name; active, when given, keeps
        /// only schemes with that Active value.
        /// </summary>
        public List<Scheme> GetSchemeByPreformedHeaderIDSearch(int preformedHeaderID, bool? active, DbTransaction dbTransaction = null)
        {
            return Query<Scheme>("SELECT * FROM " + Table + " WHERE SchemeID IN (SELECT SchemeID FROM PreformaDetailSchemeElement WHERE PreformedheaderID = @preformedHeaderID)"
                + " AND (@active IS NULL OR Active = @active) ORDER BY SchemeID", new { preformedHeaderID, active }, dbTransaction);
        }

        /// <summary>
        /// Brings a change of structure into the variant (scheme) schemeID. "Add": each listed
        /// scheme element (of whichever scheme holds it, e.g. the parent) is copied into the
        /// variant, unless the variant already has an element with that ElementID. "Remove": the
        /// variant's elements with the ElementIDs of the listed elements are deleted. Any other
        /// method throws ArgumentException.
        /// </summary>
        public void UpdateVariantStructureChange(int schemeID, List<int> schemeElementIDs, string changeMethod)
        {
            bool add = string.Equals(changeMethod, "Add", StringComparison.OrdinalIgnoreCase);
            if (!add && !string.Equals(changeMethod, "Remove", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("changeMethod must be Add or Remove, not " + changeMethod, "changeMethod");
            InTransaction(transaction =>
            {
                foreach (SchemeElement changed in elements.GetManySchemeElementBySchemeElementIDs(string.Join(",", schemeElementIDs ?? new List<int>()), transaction))
                {
                    var inVariant = elements.GetManySchemeElementsBySchemeIDs(schemeID.ToString(), transaction).Where(e => e.ElementID == changed.ElementID).ToList();
                    if (add && inVariant.Count == 0)
                    {
                        changed.SchemeElementID = 0;
                        changed.SchemeID = schemeID;
                        elements.Add(changed, transaction);
                    }
                    else if (!add)
                    {
                        inVariant.ForEach(e => elements.Remove(e.SchemeElementID, transaction));
                    }
                }
                return 0;
            });
        }
    }
}
