/*
 * Gives create, read, update, delete and search for buyers keyed by int BuyerID through
 * IDALDataController<Buyer>, forwarding each call to one static BuyerRepository built in the
 * static constructor. Batch methods loop over single-item calls in list order.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class BuyerDataController : IDALDataController<Buyer>
    {
        
        private static BuyerRepository repository;

        static BuyerDataController()
        {
            repository = new BuyerRepository("Oblavan");
        }

        /// <summary>
        /// There is no validation here; whatever the repository returns for an unknown ID is
        /// returned as is.
        /// </summary>
        public Buyer GetOne(int iD)
        {
            return repository.GetBuyerByBuyerID(iD);
        }

        public List<Buyer> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for Buyer.GetMany.");

            List<Buyer> list = new List<Buyer>();
            foreach (int item in iD)
            {
                list.Add(repository.GetBuyerByBuyerID(item));
            }
            return list;
        }

        public List<Buyer> GetAll()
        {
            return repository.GetAllFromBuyer();
        }

        public Buyer InsertOne(Buyer domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns the same instances in input order; a throw part way leaves the earlier Add calls
        /// in place.
        /// </summary>
        public List<Buyer> InsertMany(List<Buyer> domainObject)
        {
            List<Buyer> list = new List<Buyer>();
            foreach (Buyer item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }
            return list;
        }

        public void UpdateOne(Buyer domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Buyer> domainObject)
        {
            foreach (Buyer item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only BuyerID is used to pick the row to remove.
        /// </summary>
        public void DeleteOne(Buyer domainObject)
        {
            repository.Remove(domainObject.BuyerID);
        }

        public void DeleteMany(List<Buyer> domainObject)
        {
            foreach (Buyer item in domainObject)
            {
                repository.Remove(item.BuyerID);
            }
        }
        /// <summary>
        /// Filter slots are positional and not in parameter order: SearchInts[2] holds the
        /// exclude-tax operator while the name operators sit at 3 and 4, so the array needs at
        /// least seven entries and SearchStrings three. For example, a caller filling SearchInts[3]
        /// and SearchStrings[0] filters on name through SearchHelper.StringOp, while the code
        /// prefix keeps its operator separate.
        /// </summary>
        public List<Buyer> Search(WCFSearchParameter domainObject)
        {

            // The cast throws if SearchObjects[0] is anything other than a bool or null.
            bool? status = (bool?)domainObject.SearchObjects[0];
            int? divisionID = domainObject.SearchInts[0];
            int? buyerID = domainObject.SearchInts[1];
            int? nameOp = domainObject.SearchInts[3];
            int? nameChineseOp = domainObject.SearchInts[4];
            int? excludeTaxinOp = domainObject.SearchInts[2];
            int? excludeDiscountOp = domainObject.SearchInts[5];
            int? codePrefixOp = domainObject.SearchInts[6];
            string name = domainObject.SearchStrings[0];
            string nameChinese = domainObject.SearchStrings[1];
            string codePrefix = domainObject.SearchStrings[2];

            return repository.GetBuyerSearch(
                divisionID,
                buyerID,
                SearchHelper.StringOp(nameOp, name),
                SearchHelper.StringOp(nameChineseOp, nameChinese),
                status,
                excludeTaxinOp,
                excludeDiscountOp,
                codePrefixOp,
                codePrefix);
        }
    }
}
