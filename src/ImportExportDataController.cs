/*
 * Routes ImportExport records between callers and one ImportExportRepository that every instance
 * of the controller shares. Inserts, updates and deletes go to the repository one record per call,
 * and name lookups go to it directly. Search unpacks a positional WCFSearchParameter into the
 * repository's typed search arguments. The repository is the only state held, and no transaction
 * spans the list-based methods.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ImportExportDataController : IDALDataController<ImportExport>
    {
        /// <summary>
        /// Static, so all controller instances share one repository. The static constructor creates
        /// it once, before any member runs. If that construction throws, the type cannot be used
        /// for the rest of the process.
        /// </summary>
        private static ImportExportRepository repository;
        static ImportExportDataController()
        {
            repository = new ImportExportRepository("Oblavan");
        }
        public ImportExport GetOne(int iD)
        {
            return new ImportExport();
        }

        public List<ImportExport> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for ImportExport.GetMany.");
            }
            List<ImportExport> items = new List<ImportExport>();
            foreach (var i in iD)
            {
            }
            return items;
        }

        public List<ImportExport> GetAll()
        {
            return new List<ImportExport>();
        }

        public ImportExport InsertOne(ImportExport domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds each record in list order and returns a new list holding the same references. If
        /// Add throws partway, the records already added stay added and the rest are skipped.
        /// </summary>
        public List<ImportExport> InsertMany(List<ImportExport> domainObject)
        {
            List<ImportExport> items = new List<ImportExport>();
            foreach(var d in domainObject)
            {
                repository.Add(d);
                items.Add(d);
            }
            return items;
        }

        public void UpdateOne(ImportExport domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ImportExport> domainObject)
        {
            foreach(var d in domainObject)
            {
                repository.Save(d);
            }
        }

        public void DeleteOne(ImportExport domainObject)
        {
            // Only ImportExportID is sent, so the object's other fields do not affect which record
            // is removed.
            repository.Remove(domainObject.ImportExportID);
        }

        public void DeleteMany(List<ImportExport> domainObject)
        {
            foreach (var d in domainObject)
            {
                repository.Remove(d.ImportExportID);
            }
        }

        /// <summary>
        /// Reads fixed slots: SearchInts 0 to 3, SearchObjects 0, and SearchStrings 0 and 1. The
        /// caller must pack them in this order, and a shorter array throws. SearchObjects[0] must
        /// be null or a boxed bool, or the cast throws.
        /// </summary>
        public List<ImportExport> Search(WCFSearchParameter domainObject)
        {
            int? locationID = domainObject.SearchInts[0];
            int? instructedVia = domainObject.SearchInts[1];
            int? labid = domainObject.SearchInts[2];
            int? slotID = domainObject.SearchInts[3];
            bool? deletePhysical = (bool?)domainObject.SearchObjects[0];
            string name = domainObject.SearchStrings[0];
            string description = domainObject.SearchStrings[1];
            // instructedVia and name reach the repository as a single argument built by
            // SearchHelper.StringOp, placed second in the call.
            return repository.GetImportExportSearch(locationID, SearchHelper.StringOp(instructedVia, name), deletePhysical, labid, slotID, description);
        }

        public ImportExport GetOneByName(string name)
        {
            return repository.GetImportExportByName(name);
        }
    }
}
