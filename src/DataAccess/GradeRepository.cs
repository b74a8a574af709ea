/*
 * Forwards Grade reads, searches and XML batches to the generic repository.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class GradeRepository : Repository<Grade>
    {
        public GradeRepository(string databaseName) : base(databaseName, "GradeID")
        {
        }

        public List<Grade> GetAllFromGrade()
        {
            return GetAll();
        }

        public Grade GetGradeByGradeID(int gradeID)
        {
            return GetOne(gradeID);
        }

        /// <summary>
        /// The Flags, CreatedBy and LastUpdatedBy operators filter nothing: the controller passes no
        /// value of their own.
        /// </summary>
        public List<Grade> GetGradeSearch(int? gradeID, short? divisionID, string gradeName, string gradeDescription, bool? active, int? flagsOp, int? createdByOp, int? lastUpdateByOp, string barcode)
        {
            // Only one property is renamed: the parameter lastUpdateByOp reaches Search as
            // LastUpdatedByOp, while every other property, such as flagsOp and createdByOp, keeps
            // its parameter's name.
            return Search(new { gradeID, divisionID, gradeName, gradeDescription, active, flagsOp, createdByOp, LastUpdatedByOp = lastUpdateByOp, barcode });
        }

        public List<Grade> ProcessManyGradeXML(string xml)
        {
            // The XML text passes unchanged to ProcessXML, whose list is returned as is.
            return ProcessXML(xml);
        }
    }
}
