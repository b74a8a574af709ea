/*
 * Reads process types through the generic Repository base, either every row or one by key.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ProcessTypesRepository : Repository<ProcessTypes>
    {
        /// <summary>
        /// The key name is ProcessTypeId, with a lower-case d, and that is the spelling passed to
        /// the base.
        /// </summary>
        public ProcessTypesRepository(string databaseName) : base(databaseName, "ProcessTypeId")
        {
        }

        public List<ProcessTypes> GetAllFromProcessTypes()
        {
            return GetAll();
        }

        public ProcessTypes GetProcessTypesByProcessTypeId(int processTypeId)
        {
            return GetOne(processTypeId);
        }
    }
}
