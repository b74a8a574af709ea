/*
 * Exposes InvoiceCalConfigCostItemIdentify records by passing every call on to one repository held
 * in a static field. Beyond the generic get, insert, update, delete and search members it adds two
 * lookups: one by InvoiceCalConfigDetailID, and one by that ID together with a location ID. Search
 * maps the slots of a WCFSearchParameter onto the repository's search arguments, combining some
 * int and string slots through SearchHelper.StringOp. The class keeps no state other than the
 * shared repository.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.ServiceObjects;

    public class InvoiceCalConfigCostItemIdentifyDataController : IDALDataController<InvoiceCalConfigCostItemIdentify>
    {
        private static InvoiceCalConfigCostItemIdentifyRepository repository;

        /// <summary>
        /// The static constructor builds one repository, bound to "Oblavan", that all instances of
        /// this class share.
        /// </summary>
        static InvoiceCalConfigCostItemIdentifyDataController()
        {
            repository = new InvoiceCalConfigCostItemIdentifyRepository("Oblavan");
        }

        public InvoiceCalConfigCostItemIdentify GetOne(int iD)
        {
            return repository.GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyID(iD);
        }

        public List<InvoiceCalConfigCostItemIdentify> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for InvoiceCalConfigCostItemIdentify.GetMany.");
            }

            List<InvoiceCalConfigCostItemIdentify> cascadeInvoiceCalConfigCostItemIdentify = new List<InvoiceCalConfigCostItemIdentify>();
            // Fetches each ID with its own repository call, keeping input order; duplicates are
            // fetched again, and an empty list returns an empty list.
            foreach (int invoicecalconfigcostitemidentifyid in iD)
            {
                cascadeInvoiceCalConfigCostItemIdentify.Add(repository.GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyID(invoicecalconfigcostitemidentifyid));
            }

            return cascadeInvoiceCalConfigCostItemIdentify;
        }

        public List<InvoiceCalConfigCostItemIdentify> GetAll()
        {
            return repository.GetAllFromInvoiceCalConfigCostItemIdentify();
        }

        /// <summary>
        /// Returns the repository's result for the detail ID unchanged; this layer adds no
        /// filtering or checks.
        /// </summary>
        public List<InvoiceCalConfigCostItemIdentify> GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigDetailID(int invoiceCalConfigDetailID)
        {
            return repository.GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigDetailID(invoiceCalConfigDetailID);
        }

        /// <summary>
        /// Both IDs go to the repository as given; how location narrows the result is decided
        /// there, not in this method.
        /// </summary>
        public List<InvoiceCalConfigCostItemIdentify> GetInvoiceCalConfigCostItemIdentify(int invoiceCalConfigDetailID, int locationID)
        {
            return  repository.GetInvoiceCalConfigCostItemIdentify(invoiceCalConfigDetailID, locationID);
        }

        public InvoiceCalConfigCostItemIdentify InsertOne(InvoiceCalConfigCostItemIdentify domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<InvoiceCalConfigCostItemIdentify> InsertMany(List<InvoiceCalConfigCostItemIdentify> domainObject)
        {
            // The returned list is new but holds the same object references in input order. If one
            // Add throws, the loop stops and nothing here undoes the earlier adds.
            var cascadeInvoiceCalConfigCostItemIdentify = new List<InvoiceCalConfigCostItemIdentify>();
            foreach (var invoicecalconfigcostitemidentify in domainObject)
            {
                repository.Add(invoicecalconfigcostitemidentify);
                cascadeInvoiceCalConfigCostItemIdentify.Add(invoicecalconfigcostitemidentify);
            }

            return cascadeInvoiceCalConfigCostItemIdentify;
        }

        public void UpdateOne(InvoiceCalConfigCostItemIdentify domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<InvoiceCalConfigCostItemIdentify> domainObject)
        {
            foreach (InvoiceCalConfigCostItemIdentify invoicecalconfigcostitemidentify in domainObject)
            {
                repository.Save(invoicecalconfigcostitemidentify);
            }
        }

        public void DeleteOne(InvoiceCalConfigCostItemIdentify domainObject)
        {
            // Removal is by ID alone, so only InvoiceCalConfigCostItemIdentifyID needs to be set;
            // a null domainObject throws NullReferenceException.
            repository.Remove(domainObject.InvoiceCalConfigCostItemIdentifyID);
        }

        public void DeleteMany(List<InvoiceCalConfigCostItemIdentify> domainObject)
        {
            foreach (InvoiceCalConfigCostItemIdentify invoicecalconfigcostitemidentify in domainObject)
            {
                repository.Remove(invoicecalconfigcostitemidentify.InvoiceCalConfigCostItemIdentifyID);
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
        public List<InvoiceCalConfigCostItemIdentify> Search(WCFSearchParameter domainObject)
        {
            // Needs at least seven ints and three strings. SearchInts[2] and [3] each pair with
            // SearchStrings[0] and [1] through StringOp; ints 0, 1, 4, 5, 6 and SearchStrings[2]
            // pass through as given. For ints [1, 2, 3, 4, 5, 6, 7] and strings ["a", "b", "c"],
            // the call gets 1, 2, StringOp(3, "a"), StringOp(4, "b"), 5, 6, 7, "c".
            return repository.GetInvoiceCalConfigCostItemIdentifySearch(
                domainObject.SearchInts[0],
                domainObject.SearchInts[1],
                SearchHelper.StringOp(domainObject.SearchInts[2], domainObject.SearchStrings[0]),
                SearchHelper.StringOp(domainObject.SearchInts[3], domainObject.SearchStrings[1]),
                domainObject.SearchInts[4],
                domainObject.SearchInts[5],
                domainObject.SearchInts[6],
                domainObject.SearchStrings[2]);
        }
    }
}
