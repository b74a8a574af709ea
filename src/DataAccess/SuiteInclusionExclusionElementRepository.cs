using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SuiteInclusionExclusionElementRepository : Repository<SuiteInclusionExclusionElement>
    {
        public SuiteInclusionExclusionElementRepository(string databaseName) : base(databaseName, "SuiteInclusionExclusionElementID")
        {
        }

        public List<SuiteInclusionExclusionElement> GetAllFromSuiteInclusionExclusionElement()
        {
            return GetAll();
        }

        public SuiteInclusionExclusionElement GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementID(int suiteInclusionExclusionElementID)
        {
            return GetOne(suiteInclusionExclusionElementID);
        }

        /// <summary>
        /// gSuiteInclusionExclusionElementID, gJobID, gSuiteID, gDesiredElementRangeCode, gDesiredMethod, gSuiteTemplateIdentifier, gSuiteExclusionTemplateID, gStandards, gExclusionElement, gCustomAdditionalCharge name no column of SuiteInclusionExclusionElement, so they filter nothing.
        /// </summary>
        public List<SuiteInclusionExclusionElement> GetSuiteInclusionExclusionElementSearch(int? gSuiteInclusionExclusionElementID, int? gJobID, long? gSuiteID, object gDesiredElementRangeCode, object gDesiredMethod, object gSuiteTemplateIdentifier, long? gSuiteExclusionTemplateID, int? gStandards, int? gExclusionElement, string gCustomAdditionalCharge)
        {
            return Search(new { gSuiteInclusionExclusionElementID, gJobID, gSuiteID, gDesiredElementRangeCode, gDesiredMethod, gSuiteTemplateIdentifier, gSuiteExclusionTemplateID, gStandards, gExclusionElement, gCustomAdditionalCharge });
        }
    }
}
