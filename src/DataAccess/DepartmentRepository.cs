/*
 * Reads Department records keyed on the DepartmentsID column, spelled with an s as the lookup
 * method keeps it. Searches hand their arguments to the base Search under their own names.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DepartmentRepository : Repository<Department>
    {
        public DepartmentRepository(string databaseName) : base(databaseName, "DepartmentsID")
        {
        }

        public List<Department> GetAllFromDepartment()
        {
            return GetAll();
        }

        public Department GetDepartmentByDepartmentsID(int departmentsID)
        {
            return GetOne(departmentsID);
        }

        /// <summary>
        /// wcfDisabled, department, departmentCode, pMBased, pMChequeCode name no column of Department, so they filter nothing.
        /// </summary>
        public List<Department> GetDepartmentSearch(bool? wcfDisabled, int? departmentsID, string department, int? departmentCode, int? pMBased, string pMChequeCode)
        {
            // departmentsID is the one argument here whose name matches a Department column, so it
            // is the argument that can narrow the result.
            return Search(new { wcfDisabled, departmentsID, department, departmentCode, pMBased, pMChequeCode });
        }
    }
}
