/*
 * Reads preforma detail scheme elements through the generic Repository base: by key, in full, by a
 * filtered search, from XML, or by a string of preformed header ids. Each method is a single
 * forwarding call, and the header-id lookup can run inside a caller's DbTransaction.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PreformaDetailSchemeElementRepository : Repository<PreformaDetailSchemeElement>
    {
        public PreformaDetailSchemeElementRepository(string databaseName) : base(databaseName, "PreformaDetailSchemeElementID")
        {
        }

        public List<PreformaDetailSchemeElement> GetAllFromPreformaDetailSchemeElement()
        {
            return GetAll();
        }

        public PreformaDetailSchemeElement GetPreformaDetailSchemeElementByPreformaDetailSchemeElementID(int preformaDetailSchemeElementID)
        {
            return GetOne(preformaDetailSchemeElementID);
        }

        public List<PreformaDetailSchemeElement> GetPreformaDetailSchemeElementSearch(int? schemeID, int? preformedheaderID, int? flags, string specType, string elementSymbol, string reportedName, int? createdByOp, int? modifiedByOp, int? modifiedOnOp, string createdBy)
        {
            // preformedheaderID is handed to Search with its lower-case h, the same as the
            // parameter.
            return Search(new { schemeID, preformedheaderID, flags, specType, elementSymbol, reportedName, createdByOp, modifiedByOp, modifiedOnOp, createdBy });
        }

        public List<PreformaDetailSchemeElement> ProcessManyPreformaDetailSchemeElementXML(string xml)
        {
            return ProcessXML(xml);
        }

        public IEnumerable<PreformaDetailSchemeElement> GetPreformaDetailSchemeElementsByPreformedHeaderIDs(string preformedHeaderIDs, DbTransaction dbTransaction = null)
        {
            // This matches the PreformedheaderID field, not the entity's own key, so it returns
            // the elements of those headers rather than elements chosen by their own ids;
            // dbTransaction defaults to null.
            return GetManyByIDString("PreformedheaderID", preformedHeaderIDs, dbTransaction);
        }
    }
}
