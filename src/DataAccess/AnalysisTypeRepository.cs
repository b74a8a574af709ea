/*
 * Wraps the generic Repository base for analysis types, keyed on AnalysisTypeID, with all rows,
 * lookup by ID and a field search, each a single forwarding call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AnalysisTypeRepository : Repository<AnalysisType>
    {
        public AnalysisTypeRepository(string databaseName) : base(databaseName, "AnalysisTypeID")
        {
        }

        public List<AnalysisType> GetAllFromAnalysisType()
        {
            return GetAll();
        }

        public AnalysisType GetAnalysisTypeByAnalysisTypeID(int analysisTypeID)
        {
            return GetOne(analysisTypeID);
        }

        /// <summary>
        /// active, analyticalSetupID, arg2, analyticalMethodID, oldAnalysisCode name no column of AnalysisType, so they filter nothing.
        /// </summary>
        public List<AnalysisType> GetAnalysisTypeSearch(bool? active, int? analyticalSetupID, string arg2, int? analyticalMethodID, int? analysisTypeID, string oldAnalysisCode)
        {
            // Every parameter is placed in the object under its own name, whether or not it is
            // null; which ones filter is decided by Search.
            return Search(new { active, analyticalSetupID, arg2, analyticalMethodID, analysisTypeID, oldAnalysisCode });
        }
    }
}
