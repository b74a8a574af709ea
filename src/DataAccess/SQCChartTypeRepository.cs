/*
 * Forwards SQCChartType requests to inherited Repository<SQCChartType> members, with
 * SQCChartTypeID as the ID column name given to the base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCChartTypeRepository : Repository<SQCChartType>
    {
        public SQCChartTypeRepository(string databaseName) : base(databaseName, "SQCChartTypeID")
        {
        }

        public List<SQCChartType> GetAllFromSQCChartType()
        {
            return GetAll();
        }

        public SQCChartType GetSQCChartTypeBySQCChartTypeID(int sQCChartTypeID)
        {
            return GetOne(sQCChartTypeID);
        }

        /// <summary>
        /// searchOp, sortBy, direction, userName name no column of SQCChartType, so they filter nothing.
        /// </summary>
        public List<SQCChartType> GetSQCChartTypeSearch(int? sQCChartTypeID, string name, int? searchOp, int? sortBy, int? direction, string userName)
        {
            // sQCChartTypeID and name ride in the same anonymous object as the four arguments
            // listed above. A null argument is still sent, as a property holding null.
            return Search(new { sQCChartTypeID, name, searchOp, sortBy, direction, userName });
        }

        public List<SQCChartType> ProcessManySQCChartTypeXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
