using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SuiteInclusionExclusionRepository : Repository<SuiteInclusionExclusion>
    {
        public SuiteInclusionExclusionRepository(string databaseName) : base(databaseName, "SuiteInclusionExclusionID")
        {
        }

        public List<SuiteInclusionExclusion> GetAllFromSuiteInclusionExclusion()
        {
            return GetAll();
        }

        public SuiteInclusionExclusion GetSuiteInclusionExclusionBySuiteInclusionExclusionID(int suiteInclusionExclusionID)
        {
            return GetOne(suiteInclusionExclusionID);
        }

        /// <summary>
        /// provideSuiteAdditive, labelNoLIMS, specTypeID, reportingUnitText, containerTypeText, suiteDetailID, isContainerTypeInM, containerTypeNumericColumnName name no column of SuiteInclusionExclusion, so they filter nothing.
        /// </summary>
        public List<SuiteInclusionExclusion> GetSuiteInclusionExclusionSearch(int? suiteID, int? suiteInclusionExclusionID, string elementName, int? preFormedHeaderID, string preFormedHeaderName, bool? provideSuiteAdditive, long? labelNoLIMS, int? specTypeID, string lastUpdatedBy, int? invoiceGroupID, short? reportingUnitID, string reportingUnitText, string containerTypeText, int? suiteDetailID, int? isContainerTypeInM, string containerTypeNumericColumnName, DbTransaction dbTransaction = null)
        {
            return Search(new { suiteID, suiteInclusionExclusionID, elementName, preFormedHeaderID, preFormedHeaderName, provideSuiteAdditive, labelNoLIMS, specTypeID, lastUpdatedBy, invoiceGroupID, reportingUnitID, reportingUnitText, containerTypeText, suiteDetailID, isContainerTypeInM, containerTypeNumericColumnName }, dbTransaction);
        }

        public List<SuiteInclusionExclusion> ProcessManySuiteInclusionExclusionXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
