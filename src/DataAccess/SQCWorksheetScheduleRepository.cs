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
        /// xActive, iFlagsType, iCreatedByType name no column of SQCWorksheetSchedule, so they filter nothing.
        /// </summary>
        public List<SQCWorksheetSchedule> GetSQCWorksheetScheduleSearch(long? sQCWorksheetScheduleID, string description, string name, bool? xActive, int? iFlagsType, short? divisionID, int? locationID, int? iCreatedByType, string createdBy)
        {
            return Search(new { sQCWorksheetScheduleID, description, name, xActive, iFlagsType, divisionID, locationID, iCreatedByType, createdBy });
        }

        public List<SQCWorksheetSchedule> ProcessManySQCWorksheetScheduleXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
