/*
 * Reads JobTemplateWorksheetMessage records through the generic Repository base, keyed on
 * JobTemplateWorksheetMessageID. Each public method passes its arguments to one base helper and
 * returns that helper's result unchanged.
 */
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
            // The id is looked up in JobTemplateWorksheetMessageID, the key column named in the
            // constructor.
            return GetOne(jobTemplateWorksheetMessageID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 name no column of JobTemplateWorksheetMessage, so they filter nothing.
        /// </summary>
        public List<JobTemplateWorksheetMessage> GetJobTemplateWorksheetMessageSearch(int? arg0, int? arg1, int? arg2, string arg3, int? arg4, int? arg5, int? arg6, string arg7)
        {
            // The anonymous object's property names, arg0 to arg7, are what Search receives.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }
    }
}
