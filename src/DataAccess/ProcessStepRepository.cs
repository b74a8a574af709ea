/*
 * Reads process steps through the generic Repository base: all rows, one by key, rows by a field
 * list, or a search over generically named slots. Each method is one forwarding call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ProcessStepRepository : Repository<ProcessStep>
    {
        public ProcessStepRepository(string databaseName) : base(databaseName, "ProcessStepID")
        {
        }

        public List<ProcessStep> GetAllFromProcessStep()
        {
            return GetAll();
        }

        public List<ProcessStep> GetManyProcessStepByIDS(string xmlFields, string searchField)
        {
            // Despite the IDS in its name, this calls the two-argument form of GetManyByField with
            // xmlFields and searchField only, and passes no extra parameter.
            return GetManyByField(xmlFields, searchField);
        }

        public ProcessStep GetProcessStepByProcessStepID(int processStepID)
        {
            return GetOne(processStepID);
        }

        /// <summary>
        /// searchBool, searchInt, searchInt2, searchInt3, searchInt4, searchStringOp, searchInt6, searchInt7, searchString name no column of ProcessStep, so they filter nothing.
        /// </summary>
        public List<ProcessStep> GetProcessStepSearch(bool? searchBool, int? searchInt, int? searchInt2, int? searchInt3, int? searchInt4, string searchStringOp, int? searchInt6, int? searchInt7, string searchString)
        {
            // The slot names are passed exactly as written, and searchInt5 is missing from the
            // sequence. Callers that fill these by position must follow the parameter order, not
            // the numbering.
            return Search(new { searchBool, searchInt, searchInt2, searchInt3, searchInt4, searchStringOp, searchInt6, searchInt7, searchString });
        }
    }
}
