using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobWorksheetMessageRepository : Repository<JobWorksheetMessage>
    {
        public JobWorksheetMessageRepository(string databaseName) : base(databaseName, "JobWorksheetMessageID")
        {
        }

        public List<JobWorksheetMessage> GetAllFromJobWorksheetMessage()
        {
            return GetAll();
        }

        public JobWorksheetMessage GetJobWorksheetMessageByJobWorksheetMessageID(int jobWorksheetMessageID)
        {
            return GetOne(jobWorksheetMessageID);
        }
    }
}
