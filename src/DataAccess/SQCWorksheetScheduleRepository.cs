/*
 * Handles SQCWorksheetSchedule records through inherited Repository<SQCWorksheetSchedule> members,
 * with SQCWorksheetScheduleID as the ID column name. The search renames three of its arguments.
 */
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
            // The long ID goes to GetOne unchanged.
            return GetOne(sQCWorksheetScheduleID);
        }

        /// <summary>
        /// iFlagsType is the operator of Flags, for which the search brings no value, so it filters
        /// nothing.
        /// </summary>
        public List<SQCWorksheetSchedule> GetSQCWorksheetScheduleSearch(long? sQCWorksheetScheduleID, string description, string name, bool? xActive, int? iFlagsType, short? divisionID, int? locationID, int? iCreatedByType, string createdBy)
        {
            // xActive becomes Active, iFlagsType becomes FlagsOp and iCreatedByType becomes
            // CreatedByOp. The other six arguments keep their parameter names, so createdBy and
            // CreatedByOp arrive as separate properties.
            return Search(new { sQCWorksheetScheduleID, description, name, Active = xActive, FlagsOp = iFlagsType, divisionID, locationID, CreatedByOp = iCreatedByType, createdBy });
        }

        public List<SQCWorksheetSchedule> ProcessManySQCWorksheetScheduleXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
