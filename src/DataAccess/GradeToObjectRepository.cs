/*
 * Forwards GradeToObject reads, searches and XML batches to the generic repository. Unlike most of
 * these repositories, its key and its search's record id are long values, and System is imported
 * for the DateTime search values.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class GradeToObjectRepository : Repository<GradeToObject>
    {
        public GradeToObjectRepository(string databaseName) : base(databaseName, "GradeToObjectID")
        {
        }

        public List<GradeToObject> GetAllFromGradeToObject()
        {
            return GetAll();
        }

        public GradeToObject GetGradeToObjectByGradeToObjectID(long gradeToObjectID)
        {
            // The id is taken and passed as a long, never narrowed to int.
            return GetOne(gradeToObjectID);
        }

        /// <summary>
        /// divisionID name no column of GradeToObject, so they filter nothing.
        /// </summary>
        public List<GradeToObject> GetGradeToObjectSearch(long? gradeToObjectID, int? gradeID, string gradeToObjectName, string belongsTo, long? recordID, string value1, int? divisionID, DateTime? createdOn, string createdBy, DateTime? lastUpdatedOn, string lastUpdatedBy, int? actionRequiredOP, int? flagsOP, string actionRequired)
        {
            // Fourteen properties named after the parameters reach Search; actionRequiredOP and
            // flagsOP end in upper-case OP, unlike the Op names in GradeRepository, and keep that
            // spelling.
            return Search(new { gradeToObjectID, gradeID, gradeToObjectName, belongsTo, recordID, value1, divisionID, createdOn, createdBy, lastUpdatedOn, lastUpdatedBy, actionRequiredOP, flagsOP, actionRequired });
        }

        public List<GradeToObject> ProcessManyGradeToObjectXML(string xml)
        {
            // The XML text passes unchanged to ProcessXML.
            return ProcessXML(xml);
        }
    }
}
