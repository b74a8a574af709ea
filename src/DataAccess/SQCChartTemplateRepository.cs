/*
 * Handles SQCChartTemplate records through inherited Repository<SQCChartTemplate> members, with
 * SQCChartTemplateID as the ID column name. The lookup key is a short.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCChartTemplateRepository : Repository<SQCChartTemplate>
    {
        public SQCChartTemplateRepository(string databaseName) : base(databaseName, "SQCChartTemplateID")
        {
        }

        public List<SQCChartTemplate> GetAllFromSQCChartTemplate()
        {
            return GetAll();
        }

        public SQCChartTemplate GetSQCChartTemplateBySQCChartTemplateID(short sQCChartTemplateID)
        {
            // Because the parameter is a short, only IDs from -32768 through 32767 can be
            // requested here.
            return GetOne(sQCChartTemplateID);
        }

        /// <summary>
        /// arg0, searchOp, searchField, sortBy, arg6, userName name no column of SQCChartTemplate, so they filter nothing.
        /// </summary>
        public List<SQCChartTemplate> GetSQCChartTemplateSearch(short? arg0, string name, int? sequence, int? searchOp, int? searchField, int? sortBy, short? arg6, bool? active, int? sQCChartTypeID, int? divisionID, int? locationID, string userName)
        {
            // All twelve arguments, including name, active and the location and division IDs, go
            // to Search as one anonymous object named after the parameters.
            return Search(new { arg0, name, sequence, searchOp, searchField, sortBy, arg6, active, sQCChartTypeID, divisionID, locationID, userName });
        }

        public List<SQCChartTemplate> ProcessManySQCChartTemplateXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
