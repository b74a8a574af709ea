namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;
    using BraveNor.LIMS.ServiceObjects;

    /// <summary>
    /// Data controller for InvoiceCalConfigDetail records. It adds contract lookups filtered on
    /// flags.
    /// </summary>
    public class InvoiceCalConfigDetailDataController : IDALDataController<InvoiceCalConfigDetail>
    {
        private static InvoiceCalConfigDetailRepository repository;

        /// <summary>
        /// The static constructor creates one shared repository, bound to "Oblavan", for every
        /// instance.
        /// </summary>
        static InvoiceCalConfigDetailDataController()
        {
            repository = new InvoiceCalConfigDetailRepository("Oblavan");
        }

        public InvoiceCalConfigDetail GetOne(int iD)
        {
            return repository.GetInvoiceCalConfigDetailByInvoiceCalConfigDetailID(iD);
        }

        /// <summary>
        /// A null list throws, an empty list returns an empty list. There is one repository call
        /// per id, and the output keeps the input order and duplicates.
        /// </summary>
        public List<InvoiceCalConfigDetail> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for InvoiceCalConfigDetail.GetMany.");
            }

            List<InvoiceCalConfigDetail> cascadeInvoiceCalConfigDetail = new List<InvoiceCalConfigDetail>();
            foreach (int invoicecalconfigdetailid in iD)
            {
                cascadeInvoiceCalConfigDetail.Add(repository.GetInvoiceCalConfigDetailByInvoiceCalConfigDetailID(invoicecalconfigdetailid));
            }

            return cascadeInvoiceCalConfigDetail;
        }

        /// <summary>
        /// Gets the configuration details of a contract that do not carry the given flags
        /// </summary>
        /// <param name="contractID"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        public List<InvoiceCalConfigDetail> GetInvoiceCalConfigDetailByContarctIDAndWithNoflag(int contractID, int flags)
        {
            // The contract id and flags are passed to the repository unchanged; the flag test
            // itself happens there.
            return repository.GetInvoiceCalConfigDetailByContractandNotFlags(contractID,flags);
        }

        /// <summary>
        /// Gets the configuration details of a contract that carry the given flags
        /// </summary>
        /// <param name="contractID"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        public List<InvoiceCalConfigDetail> GetInvoiceCalConfigDetailByContarctIDAndWithflag(int contractID, int flags)
        {
            // The counterpart of the method above, selecting the details that do carry the flags.
            return repository.GetInvoiceCalConfigDetailByContractandWithFlags(contractID,flags);
        }

        public List<InvoiceCalConfigDetail> GetAll()
        {
            return repository.GetAllFromInvoiceCalConfigDetail();
        }

        public InvoiceCalConfigDetail InsertOne(InvoiceCalConfigDetail domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// There is no transaction, so items stored before an exception remain stored.
        /// </summary>
        public List<InvoiceCalConfigDetail> InsertMany(List<InvoiceCalConfigDetail> domainObject)
        {
            var cascadeInvoiceCalConfigDetail = new List<InvoiceCalConfigDetail>();
            foreach (var invoicecalconfigdetail in domainObject)
            {
                repository.Add(invoicecalconfigdetail);
                cascadeInvoiceCalConfigDetail.Add(invoicecalconfigdetail);
            }

            return cascadeInvoiceCalConfigDetail;
        }

        public void UpdateOne(InvoiceCalConfigDetail domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<InvoiceCalConfigDetail> domainObject)
        {
            foreach (InvoiceCalConfigDetail invoicecalconfigdetail in domainObject)
            {
                repository.Save(invoicecalconfigdetail);
            }
        }

        /// <summary>
        /// Only InvoiceCalConfigDetailID reaches the repository.
        /// </summary>
        public void DeleteOne(InvoiceCalConfigDetail domainObject)
        {
            repository.Remove(domainObject.InvoiceCalConfigDetailID);
        }

        public void DeleteMany(List<InvoiceCalConfigDetail> domainObject)
        {
            foreach (InvoiceCalConfigDetail invoicecalconfigdetail in domainObject)
            {
                repository.Remove(invoicecalconfigdetail.InvoiceCalConfigDetailID);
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
        public List<InvoiceCalConfigDetail> Search(WCFSearchParameter domainObject)
        {
            // Int 4 sets the comparison for string 0, which is passed third, followed by ints 2,
            // 3, 5 and 6 and string 1. At least seven ints and two strings must be supplied, or
            // indexing throws.
            return repository.GetInvoiceCalConfigDetailSearch(
                domainObject.SearchInts[0],
                domainObject.SearchInts[1],
                SearchHelper.StringOp(domainObject.SearchInts[4], domainObject.SearchStrings[0]),
                domainObject.SearchInts[2],
                domainObject.SearchInts[3],
                domainObject.SearchInts[5],
                domainObject.SearchInts[6],
                domainObject.SearchStrings[1]);
        }
    }
}
