/*
 * Reads Module rows through the generic Repository base keyed on ModuleID, returning all rows, one
 * row by key, or the result of a search built from the caller's arguments.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ModuleRepository : Repository<Module>
    {
        public ModuleRepository(string databaseName) : base(databaseName, "ModuleID")
        {
        }

        public List<Module> GetAllFromModule()
        {
            return GetAll();
        }

        public Module GetModuleByModuleID(int moduleID)
        {
            return GetOne(moduleID);
        }

        /// <summary>
        /// pgModuleID, pgModuleName, pgLocationID, pgLocationIDOP, pgModuleNameOP name no column of Module, so they filter nothing.
        /// </summary>
        public List<Module> GetModuleSearch(int? pgModuleID, string pgModuleName, int? pgLocationID, int? pgLocationIDOP, string pgModuleNameOP)
        {
            // Each pg-prefixed argument becomes a property of that name in the filter object,
            // nulls included, so renaming a parameter changes the name that Search sees.
            return Search(new { pgModuleID, pgModuleName, pgLocationID, pgLocationIDOP, pgModuleNameOP });
        }
    }
}
