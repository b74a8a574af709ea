/*
 * Reads LabSection records through the Repository base, keyed on LabSectionID. It gives the full
 * list, which alone can join a caller's transaction, one row by key, a search over optional
 * values, and one section picked by its department and location pair.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LabSectionRepository : Repository<LabSection>
    {
        public LabSectionRepository(string databaseName) : base(databaseName, "LabSectionID")
        {
        }

        /// <summary>
        /// dbTransaction defaults to null, so callers outside a transaction can omit it; it is
        /// handed straight to GetAll.
        /// </summary>
        public List<LabSection> GetAllFromLabSection(DbTransaction dbTransaction = null)
        {
            return GetAll(dbTransaction);
        }

        public LabSection GetLabSectionByLabSectionID(int labSectionID)
        {
            return GetOne(labSectionID);
        }

        /// <summary>
        /// active, reportDisplayOrder, asJobLabSectionID, inspectFlag, departmentLocationIDOp, description name no column of LabSection, so they filter nothing.
        /// </summary>
        public List<LabSection> GetLabSectionSearch(bool? active, int? reportDisplayOrder, string asJobLabSectionID, string labSectionName, int? labSectionID, int? locationID, string inspectFlag, int? departmentID, int? departmentLocationIDOp, string description)
        {
            return Search(new { active, reportDisplayOrder, asJobLabSectionID, labSectionName, labSectionID, locationID, inspectFlag, departmentID, departmentLocationIDOp, description });
        }

        public LabSection GetLabSectionByDepartmentIDAndByLocationID(int departmentID, int locationID)
        {
            // Both ids are conditions of the same lookup, so a single LabSection comes back for
            // the department and location pair.
            return GetOneWhere(new { departmentID, locationID });
        }
    }
}
