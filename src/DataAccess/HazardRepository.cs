/*
 * Forwards Hazard reads, searches and XML batches to the generic repository, and adds a read of
 * the rows for one division.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class HazardRepository : Repository<Hazard>
    {
        public HazardRepository(string databaseName) : base(databaseName, "HazardID")
        {
        }

        public List<Hazard> GetAllFromHazard()
        {
            return GetAll();
        }

        public List<Hazard> GetAllFromHazardFilterByDivisionID(short divisionID)
        {
            // The single property divisionID holds a short, and nothing here filters further in
            // memory.
            return GetManyWhere(new { divisionID });
        }

        public Hazard GetHazardByHazardID(int hazardID)
        {
            return GetOne(hazardID);
        }

        /// <summary>
        /// lastUpdateByOp name no column of Hazard, so they filter nothing.
        /// </summary>
        public List<Hazard> GetHazardSearch(string hazardName, string hazardDescription, short? divisionID, string category, string regulationCode, string additionalTag, bool? active, int? flagsOp, int? createdByOp, int? lastUpdateByOp, string actionRequired)
        {
            // lastUpdateByOp keeps that name here, whereas GradeRepository renames its parameter
            // of the same name to LastUpdatedByOp before calling Search.
            return Search(new { hazardName, hazardDescription, divisionID, category, regulationCode, additionalTag, active, flagsOp, createdByOp, lastUpdateByOp, actionRequired });
        }

        public List<Hazard> ProcessManyHazardXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
