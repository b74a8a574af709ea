/*
 * Wraps the generic Repository base for analyses, keyed on AnalysisID, offering all rows, lookup
 * by analysis code or ID, a field search and removal by analysis code and location.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AnalysisRepository : Repository<Analysis>
    {
        public AnalysisRepository(string databaseName) : base(databaseName, "AnalysisID")
        {
        }

        public List<Analysis> GetAllFromAnalysis()
        {
            return GetAll();
        }

        public Analysis GetAnalysisByAnalysisCode(string analysisCode)
        {
            // The anonymous object names its one property analysisCode, after the parameter.
            return GetOneWhere(new { analysisCode });
        }

        /// <summary>
        /// active, analyticalSetupID, elementSymbol, oldAnalysisCode, studyID, elementID, schemeID, analysisType, study name no column of Analysis, so they filter nothing.
        /// </summary>
        public List<Analysis> GetAnalysisSearch(bool? active, int? analyticalSetupID, string analysisCode, string elementSymbol, string oldAnalysisCode, int? studyID, int? elementID, int? schemeID, string analysisType, string study)
        {
            return Search(new { active, analyticalSetupID, analysisCode, elementSymbol, oldAnalysisCode, studyID, elementID, schemeID, analysisType, study });
        }

        public void Remove(object analysisCode, object locationID)
        {
            // Unlike the anonymous objects elsewhere, this dictionary spells its keys in
            // PascalCase and takes untyped values, so any object, including null, is passed for
            // either condition.
            RemoveWhere(new Dictionary<string, object> { { "AnalysisCode", analysisCode }, { "LocationID", locationID } });
        }

        public Analysis GetAnalysisByAnalysisID(int analysisID)
        {
            return GetOne(analysisID);
        }
    }
}
