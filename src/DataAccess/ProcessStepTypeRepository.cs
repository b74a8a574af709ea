/*
 * Reads process step types through the generic Repository base: all rows, one by its int key, or a
 * search over six generically named slots.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ProcessStepTypeRepository : Repository<ProcessStepType>
    {
        public ProcessStepTypeRepository(string databaseName) : base(databaseName, "ProcessStepTypeID")
        {
        }

        public List<ProcessStepType> GetAllFromProcessStepType()
        {
            return GetAll();
        }

        public ProcessStepType GetProcessStepTypeByProcessStepTypeID(int processStepTypeID)
        {
            return GetOne(processStepTypeID);
        }

        /// <summary>
        /// searchInt, searchInt2, searchStringOp, searchInt4, searchInt5, searchString name no column of ProcessStepType, so they filter nothing.
        /// </summary>
        public List<ProcessStepType> GetProcessStepTypeSearch(int? searchInt, int? searchInt2, string searchStringOp, int? searchInt4, int? searchInt5, string searchString)
        {
            // The slots are numbered unevenly: there is no searchInt3, and searchStringOp sits in
            // its place. Callers that fill them by position must follow the parameter order.
            return Search(new { searchInt, searchInt2, searchStringOp, searchInt4, searchInt5, searchString });
        }
    }
}
