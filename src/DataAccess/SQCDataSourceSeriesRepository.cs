/*
 * Handles SQCDataSourceSeries records through inherited Repository<SQCDataSourceSeries> members,
 * with SQCDataSourceSeriesID as the ID column name. The search carries an sQCDataSourceID among
 * its values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCDataSourceSeriesRepository : Repository<SQCDataSourceSeries>
    {
        public SQCDataSourceSeriesRepository(string databaseName) : base(databaseName, "SQCDataSourceSeriesID")
        {
        }

        public List<SQCDataSourceSeries> GetAllFromSQCDataSourceSeries()
        {
            return GetAll();
        }

        public SQCDataSourceSeries GetSQCDataSourceSeriesBySQCDataSourceSeriesID(int sQCDataSourceSeriesID)
        {
            // The int key goes to GetOne unchanged.
            return GetOne(sQCDataSourceSeriesID);
        }

        /// <summary>
        /// iD, lastOperation, actionFlag name no column of SQCDataSourceSeries, so they filter nothing.
        /// </summary>
        public List<SQCDataSourceSeries> GetSQCDataSourceSeriesSearch(int? iD, int? sQCDataSourceID, string name, int? dataPointTypeID, string columnName, int? flags, int? lastOperation, int? actionFlag, string actionRequired)
        {
            // sQCDataSourceID, name, dataPointTypeID, columnName, flags and actionRequired go to
            // Search beside the three arguments listed above. Each goes as a property named after
            // its parameter, and nulls are included.
            return Search(new { iD, sQCDataSourceID, name, dataPointTypeID, columnName, flags, lastOperation, actionFlag, actionRequired });
        }

        public List<SQCDataSourceSeries> ProcessManySQCDataSourceSeriesXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
