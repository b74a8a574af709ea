/*
 * Reads and writes SpecTestItemVariant records whose key column is SpecTestItemVariantID. Every
 * method forwards to a single inherited Repository<SpecTestItemVariant> helper with no logic of
 * its own.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecTestItemVariantRepository : Repository<SpecTestItemVariant>
    {
        public SpecTestItemVariantRepository(string databaseName) : base(databaseName, "SpecTestItemVariantID")
        {
        }

        public List<SpecTestItemVariant> GetAllFromSpecTestItemVariant()
        {
            return GetAll();
        }

        public List<SpecTestItemVariant> GetManySpecTestItemVariantByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecTestItemVariant GetSpecTestItemVariantBySpecTestItemVariantID(int specTestItemVariantID)
        {
            return GetOne(specTestItemVariantID);
        }

        /// <summary>
        /// iD name no column of SpecTestItemVariant, so they filter nothing.
        /// </summary>
        public List<SpecTestItemVariant> GetSpecTestItemVariantSearch(int? iD, int? specTestItemCheckRuleID, int? specID, string target, int? flags, int? schemeID, int? createdByOp, int? lastUpdatedByOp, string actionRequired)
        {
            // The properties keep the parameter names, so Search receives iD as iD and not as
            // SpecTestItemVariantID. Renaming a parameter changes the name Search sees.
            return Search(new { iD, specTestItemCheckRuleID, specID, target, flags, schemeID, createdByOp, lastUpdatedByOp, actionRequired });
        }

        public List<SpecTestItemVariant> ProcessManySpecTestItemVariantXML(string xml)
        {
            // The XML batch is handed to ProcessXML unchanged.
            return ProcessXML(xml);
        }
    }
}
