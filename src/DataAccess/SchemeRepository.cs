using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SchemeRepository : Repository<Scheme>
    {
        public SchemeRepository(string databaseName) : base(databaseName, "SchemeID")
        {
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
        /// booleanA, integerA, integerB, txt_SchemeID, txt_SchemeName, integerC, integerD, txt_ReportedName, txt_LabelAbbr, txt_CostCode, txt_SchemeDescription, integerE, txt_CreatedBy, txt_LastUpdatedBy, txt_VersionNumber, txt_ETV, txt_HTV, integerO, integerP, integerQ, integerR, integerS, txt_VersionStatus, txt_ActionRequired, txt_DigestCode, txt_ExternalSystemID name no column of Scheme, so they filter nothing.
        /// </summary>
        public List<Scheme> GetSchemeSearch(bool? booleanA, int? integerA, int? integerB, string txt_SchemeID, string txt_SchemeName, int? integerC, int? integerD, string txt_ReportedName, string txt_LabelAbbr, string txt_CostCode, string txt_SchemeDescription, short? integerE, string txt_CreatedBy, string txt_LastUpdatedBy, string txt_VersionNumber, string txt_ETV, string txt_HTV, int? integerO, int? integerP, int? integerQ, int? integerR, int? integerS, string txt_VersionStatus, string txt_ActionRequired, string txt_DigestCode, string txt_ExternalSystemID)
        {
            return Search(new { booleanA, integerA, integerB, txt_SchemeID, txt_SchemeName, integerC, integerD, txt_ReportedName, txt_LabelAbbr, txt_CostCode, txt_SchemeDescription, integerE, txt_CreatedBy, txt_LastUpdatedBy, txt_VersionNumber, txt_ETV, txt_HTV, integerO, integerP, integerQ, integerR, integerS, txt_VersionStatus, txt_ActionRequired, txt_DigestCode, txt_ExternalSystemID });
        }

        public List<Scheme> ProcessManySchemeXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
