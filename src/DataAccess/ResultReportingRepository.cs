using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ResultReportingRepository : Repository<ResultReporting>
    {
        public ResultReportingRepository(string databaseName) : base(databaseName, "ResultReportingID")
        {
        }

        public List<ResultReporting> GetAllFromResultReporting()
        {
            return GetAll();
        }

        public ResultReporting GetResultReportingByResultReportingID(int resultReportingID)
        {
            return GetOne(resultReportingID);
        }
    }
}
