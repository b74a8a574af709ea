using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCWorksheetScheduleRepository : Repository<SQCWorksheetSchedule>
    {
        public SQCWorksheetScheduleRepository(string databaseName) : base(databaseName, "SQCWorksheetScheduleID")
        {
        }

        public List<SQCWorksheetSchedule> GetAllFromSQCWorksheetSchedule()
        {
            return GetAll();
        }

        public SQCWorksheetSchedule GetSQCWorksheetScheduleBySQCWorksheetScheduleID(long sQCWorksheetScheduleID)
        {
            return GetOne(sQCWorksheetScheduleID);
        }

        /// <summary>
        /// iSQCWorksheetScheduleID, sDescription, sName, xActive, iFlagsType, iDivisionID, iLocationID, iCreatedByType, sCreatedBy name no column of SQCWorksheetSchedule, so they filter nothing.
        /// </summary>
        public List<SQCWorksheetSchedule> GetSQCWorksheetScheduleSearch(long? iSQCWorksheetScheduleID, string sDescription, string sName, bool? xActive, int? iFlagsType, short? iDivisionID, int? iLocationID, int? iCreatedByType, string sCreatedBy)
        {
            return Search(new { iSQCWorksheetScheduleID, sDescription, sName, xActive, iFlagsType, iDivisionID, iLocationID, iCreatedByType, sCreatedBy });
        }

        public List<SQCWorksheetSchedule> ProcessManySQCWorksheetScheduleXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
