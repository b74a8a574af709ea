using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobTemplateWorksheetMessageRepository : Repository<JobTemplateWorksheetMessage>
    {
        public JobTemplateWorksheetMessageRepository(string databaseName) : base(databaseName, "JobTemplateWorksheetMessageID")
        {
        }

        public List<JobTemplateWorksheetMessage> GetAllFromJobTemplateWorksheetMessage()
        {
            return GetAll();
        }

        public JobTemplateWorksheetMessage GetJobTemplateWorksheetMessageByJobTemplateWorksheetMessageID(int jobTemplateWorksheetMessageID)
        {
            return GetOne(jobTemplateWorksheetMessageID);
        }
    }
}
