/*
 * Exposes InvoiceCalConfigDetailCriteria records by forwarding calls to one repository held in a
 * static field. Besides the generic members it offers lookups by InvoiceCalConfigDetailID, alone
 * or with a location ID. Search builds the repository's argument list from a WCFSearchParameter,
 * with three string slots combined with int slots through SearchHelper.StringOp. All state lives
 * in the shared repository.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.ServiceObjects;

    public class InvoiceCalConfigDetailCriteriaDataController : IDALDataController<InvoiceCalConfigDetailCriteria>
    {
        private static InvoiceCalConfigDetailCriteriaRepository repository;

        /// <summary>
        /// A single repository, bound to "Oblavan", is created once and shared across instances.
        /// </summary>
        static InvoiceCalConfigDetailCriteriaDataController()
        {
            repository = new InvoiceCalConfigDetailCriteriaRepository("Oblavan");
        }

        public InvoiceCalConfigDetailCriteria GetOne(int iD)
        {
            return repository.GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailCriteriaID(iD);
        }

        public List<InvoiceCalConfigDetailCriteria> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for InvoiceCalConfigDetailCriteria.GetMany.");
            }

            List<InvoiceCalConfigDetailCriteria> cascadeInvoiceCalConfigDetailCriteria = new List<InvoiceCalConfigDetailCriteria>();
            // Each ID costs one repository call and results keep input order, so duplicates appear
            // twice and an empty list returns an empty list.
            foreach (int invoicecalconfigdetailcriteriaid in iD)
            {
                cascadeInvoiceCalConfigDetailCriteria.Add(repository.GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailCriteriaID(invoicecalconfigdetailcriteriaid));
            }

            return cascadeInvoiceCalConfigDetailCriteria;
        }

        /// <summary>
        /// The repository's list is returned unchanged; this method adds no checks of its own.
        /// </summary>
        public List<InvoiceCalConfigDetailCriteria> GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailID(int invoiceCalConfigDetailID)
        {
            return repository.GetInvoiceCalConfigDetailCriteriaByInvoiceCalConfigDetailID(invoiceCalConfigDetailID);
        }

        /// <summary>
        /// Passes the detail ID and location ID straight through; any narrowing by location happens
        /// in the repository.
        /// </summary>
        public List<InvoiceCalConfigDetailCriteria> GetInvoiceCalConfigDetailCritera(int invoiceCalConfigDetailID, int locationID)
        {
            return repository.GetInvoiceCalConfigDetailCritera(invoiceCalConfigDetailID, locationID);
        }

        public List<InvoiceCalConfigDetailCriteria> GetAll()
        {
            return repository.GetAllFromInvoiceCalConfigDetailCriteria();
        }

        public InvoiceCalConfigDetailCriteria InsertOne(InvoiceCalConfigDetailCriteria domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<InvoiceCalConfigDetailCriteria> InsertMany(List<InvoiceCalConfigDetailCriteria> domainObject)
        {
            var cascadeInvoiceCalConfigDetailCriteria = new List<InvoiceCalConfigDetailCriteria>();
            // Returns a new list holding the same references in input order. If one Add throws,
            // the loop stops and earlier adds stay in place as far as this method is concerned.
            foreach (var invoicecalconfigdetailcriteria in domainObject)
            {
                repository.Add(invoicecalconfigdetailcriteria);
                cascadeInvoiceCalConfigDetailCriteria.Add(invoicecalconfigdetailcriteria);
            }

            return cascadeInvoiceCalConfigDetailCriteria;
        }

        public void UpdateOne(InvoiceCalConfigDetailCriteria domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<InvoiceCalConfigDetailCriteria> domainObject)
        {
            foreach (InvoiceCalConfigDetailCriteria invoicecalconfigdetailcriteria in domainObject)
            {
                repository.Save(invoicecalconfigdetailcriteria);
            }
        }

        public void DeleteOne(InvoiceCalConfigDetailCriteria domainObject)
        {
            repository.Remove(domainObject.InvoiceCalConfigDetailCriteriaID);
        }

        public void DeleteMany(List<InvoiceCalConfigDetailCriteria> domainObject)
        {
            foreach (InvoiceCalConfigDetailCriteria invoicecalconfigdetailcriteria in domainObject)
            {
                // Only the ID is read from each item, so a null item in the list throws
                // NullReferenceException and stops the remaining removals.
                repository.Remove(invoicecalconfigdetailcriteria.InvoiceCalConfigDetailCriteriaID);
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
        public List<InvoiceCalConfigDetailCriteria> Search(WCFSearchParameter domainObject)
        {
            // Needs at least eight ints and four strings. SearchInts[3], [4] and [5] pair with
            // SearchStrings[0], [1] and [2], while SearchInts[2] is passed sixth, after those
            // pairs. With ints [1, 2, 3, 4, 5, 6, 7, 8] and strings ["a", "b", "c", "d"], the call
            // gets 1, 2, StringOp(4, "a"), StringOp(5, "b"), StringOp(6, "c"), 3, 7, 8, "d".
            return repository.GetInvoiceCalConfigDetailCriteriaSearch(
                domainObject.SearchInts[0],
                domainObject.SearchInts[1],
                SearchHelper.StringOp(domainObject.SearchInts[3], domainObject.SearchStrings[0]),
                SearchHelper.StringOp(domainObject.SearchInts[4], domainObject.SearchStrings[1]),
                SearchHelper.StringOp(domainObject.SearchInts[5], domainObject.SearchStrings[2]),
                domainObject.SearchInts[2],
                domainObject.SearchInts[6],
                domainObject.SearchInts[7],
                domainObject.SearchStrings[3]);
        }
    }
}
