using System;
using System.Collections.Generic;
using Global = BraveNor.LIMS.DAL.BusinessLogic.Global;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Controller for Module records; every call goes straight to the shared repository, and this
    /// class adds no caching or validation of its own.
    /// </summary>
    public class ModuleDataController : IDALDataController<Module>
    {
        static ModuleRepository repository;

        /// <summary>
        /// The static constructor runs once per AppDomain, so all instances share one
        /// ModuleRepository built with the "Oblavan" argument.
        /// </summary>
        static ModuleDataController()
        {
            repository = new ModuleRepository("Oblavan");
        }

        #region IDALController Members

        /// <summary>
        /// returns single item of Module
        /// </summary>
        /// <param name="iD">Module ID</param>
        /// <returns></returns>
        public Module GetOne(int iD)
        {
            return repository.GetModuleByModuleID(iD);
        }

        /// <summary>
        /// returns a list of Module objects based on a list of ids
        /// </summary>
        /// <param name="iD">array of ids</param>
        /// <returns></returns>
        public List<Module> GetMany(List<int> iD)
        {
            // A null list throws, but an empty list returns an empty result.
            if (iD == null) throw new Exception("You must supply an id for Module.GetMany.");

            List<Module> results = new List<Module>();
            // There is one repository lookup per id. Results keep the input order, and duplicate
            // ids produce duplicate entries.
            for (int i = 0; i < iD.Count; i++)
            {
                results.Add(repository.GetModuleByModuleID(iD[i]));
            }

            return results;

        }
        /// <summary>
        /// Get All Module.
        /// </summary>
        /// <returns></returns>
        public List<Module> GetAll()
        {
            return repository.GetAllFromModule();
        }

        /// <summary>
        /// inserts one Module.
        /// </summary>
        /// <param name="domainObject">object to save</param>
        /// <returns></returns>
        public Module InsertOne(Module domainObject)
        {
            // Returns the same instance that was passed in, with whatever the repository set on it
            // during Add.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// inserts many Module objects.
        /// </summary>
        /// <param name="domainObject">list of objects to save</param>
        /// <returns></returns>
        public List<Module> InsertMany(List<Module> domainObject)
        {
            List<Module> results = new List<Module>();
            // Items are added one at a time with no rollback. If the third add fails, the first
            // two stay stored. A null list throws from the foreach.
            foreach (Module item in domainObject)
            {
                repository.Add(item);
                results.Add(item);
            }
            return results;
        }

        /// <summary>
        /// updates one Module
        /// </summary>
        /// <param name="domainObject">object to update</param>
        public void UpdateOne(Module domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// updates many Module
        /// </summary>
        /// <param name="domainObject">list of objects to update</param>
        public void UpdateMany(List<Module> domainObject)
        {
            foreach (Module item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// deletes one Module
        /// </summary>
        /// <param name="domainObject">object to delete</param>
        public void DeleteOne(Module domainObject)
        {
            // Only ModuleID is used, so the other fields of the passed object do not affect the
            // delete.
            repository.Remove(domainObject.ModuleID);
        }

        /// <summary>
        /// deletes many Module
        /// </summary>
        /// <param name="domainObject">list of Modules to delete</param>
        public void DeleteMany(List<Module> domainObject)
        {
            // Deletes run one per item. A failure stops the loop and leaves earlier deletes in
            // place.
            foreach (Module item in domainObject)
            {
                repository.Remove(item.ModuleID);
            }
        }

        #endregion

        /// <summary>
        /// Search from GetModuleSearch
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<Module> Search(WCFSearchParameter domainObject)
        {
            // The search parameter must carry at least one SearchObjects entry, four SearchInts
            // and two SearchStrings, or indexing throws. The cast throws if the first object is
            // neither a bool nor null.
            bool? pgIsActive = (bool?)domainObject.SearchObjects[0];
            int? pgModuleID = domainObject.SearchInts[0];
            int? pgModuleIDOP = domainObject.SearchInts[1];
            int? pgLocationID = domainObject.SearchInts[2];
            int? pgLocationIDOP = domainObject.SearchInts[3];
            string pgModuleName = domainObject.SearchStrings[0];
            string pgModuleNameOP = domainObject.SearchStrings[1];

            return repository.GetModuleSearch(
                pgModuleID,
                SearchHelper.StringOp(pgModuleIDOP, pgModuleName),
                pgLocationID,
                pgLocationIDOP,
                pgModuleNameOP);
        }
    }
}
