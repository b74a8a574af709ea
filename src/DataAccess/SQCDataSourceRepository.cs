/*
 * Handles SQCDataSource records through inherited Repository<SQCDataSource> members, with
 * SQCDataSourceID as the ID column name.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCDataSourceRepository : Repository<SQCDataSource>
    {
        public SQCDataSourceRepository(string databaseName) : base(databaseName, "SQCDataSourceID")
        {
        }

        public List<SQCDataSource> GetAllFromSQCDataSource()
        {
            return GetAll();
        }

        public SQCDataSource GetSQCDataSourceBySQCDataSourceID(int sQCDataSourceID)
        {
            return GetOne(sQCDataSourceID);
        }

        /// <summary>
        /// iD, lastOperation, actionFlag name no column of SQCDataSource, so they filter nothing.
        /// </summary>
        public List<SQCDataSource> GetSQCDataSourceSearch(int? iD, string name, string whereClause, short? divisionID, int? locationID, int? flags, int? lastOperation, int? actionFlag, string actionRequired)
        {
            // name, whereClause, divisionID, locationID, flags and actionRequired are passed
            // alongside the three arguments listed above, each as a property named after its
            // parameter. whereClause travels as a value like the others; no text is built from it
            // here.
            return Search(new { iD, name, whereClause, divisionID, locationID, flags, lastOperation, actionFlag, actionRequired });
        }

        public List<SQCDataSource> ProcessManySQCDataSourceXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
