/*
 * Exposes InvoiceCalConfig records by forwarding every get, insert, update, delete and search call
 * to one repository held in a static field. Unlike the other controllers, its Search passes every
 * slot straight through, with no SearchHelper.StringOp step. The class keeps no other state.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.ServiceObjects;

    public class InvoiceCalConfigDataController : IDALDataController<InvoiceCalConfig>
    {
        /// <summary>
        /// Static and set once in the static constructor, so all instances share one repository.
        /// </summary>
        private static InvoiceCalConfigRepository repository;

        static InvoiceCalConfigDataController()
        {
            repository = new InvoiceCalConfigRepository("Oblavan");
        }

        public InvoiceCalConfig GetOne(int iD)
        {
            return repository.GetInvoiceCalConfigByInvoiceCalConfigID(iD);
        }

        public List<InvoiceCalConfig> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for InvoiceCalConfig.GetMany.");
            }

            List<InvoiceCalConfig> cascadeInvoiceCalConfig = new List<InvoiceCalConfig>();
            // IDs are fetched one repository call each, in order; an empty list gives an empty
            // result, and duplicates are fetched twice.
            foreach (int invoicecalconfigid in iD)
            {
                cascadeInvoiceCalConfig.Add(repository.GetInvoiceCalConfigByInvoiceCalConfigID(invoicecalconfigid));
            }

            return cascadeInvoiceCalConfig;
        }

        public List<InvoiceCalConfig> GetAll()
        {
            return repository.GetAllFromInvoiceCalConfig();
        }

        public InvoiceCalConfig InsertOne(InvoiceCalConfig domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<InvoiceCalConfig> InsertMany(List<InvoiceCalConfig> domainObject)
        {
            var cascadeInvoiceCalConfig = new List<InvoiceCalConfig>();
            // The result is a new list of the same references in input order; a throwing Add stops
            // the loop, and the earlier adds are not undone here.
            foreach (var invoicecalconfig in domainObject)
            {
                repository.Add(invoicecalconfig);
                cascadeInvoiceCalConfig.Add(invoicecalconfig);
            }

            return cascadeInvoiceCalConfig;
        }

        public void UpdateOne(InvoiceCalConfig domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<InvoiceCalConfig> domainObject)
        {
            foreach (InvoiceCalConfig invoicecalconfig in domainObject)
            {
                // Items are saved in list order; if one Save throws, the items before it have
                // already been passed to Save.
                repository.Save(invoicecalconfig);
            }
        }

        public void DeleteOne(InvoiceCalConfig domainObject)
        {
            repository.Remove(domainObject.InvoiceCalConfigID);
        }

        public void DeleteMany(List<InvoiceCalConfig> domainObject)
        {
            foreach (InvoiceCalConfig invoicecalconfig in domainObject)
            {
                repository.Remove(invoicecalconfig.InvoiceCalConfigID);
            }
        }

        /// <summary>
        /// PLEASE NOTE 
        /// Before configuring a search you should carefully consider how multiple 
        /// parameters and / or wild cards would effect a search result.
        /// e.g. For example -better to set and "useExactMatch" perameters in the WCF search paramter to false
        /// To know the order that the UI will be sending parameters look at the search helper files. 
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<InvoiceCalConfig> Search(WCFSearchParameter domainObject)
        {
            // Needs at least seven ints and one string: SearchInts[0] to [6] pass in order and
            // SearchStrings[0] comes last, so ints [1, 2, 3, 4, 5, 6, 7] and strings ["a"] reach
            // the repository as 1, 2, 3, 4, 5, 6, 7, "a".
            return repository.GetInvoiceCalConfigSearch(
                domainObject.SearchInts[0],
                domainObject.SearchInts[1],
                domainObject.SearchInts[2],
                domainObject.SearchInts[3],
                domainObject.SearchInts[4],
                domainObject.SearchInts[5],
                domainObject.SearchInts[6],
                domainObject.SearchStrings[0]);
        }
    }
}
