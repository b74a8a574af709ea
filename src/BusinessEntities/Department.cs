/*
 * Its only key is DepartmentsID, spelled with an s, unlike DepartmentID elsewhere.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Department
    {
        public int DepartmentsID { get; set; }
    }
}
