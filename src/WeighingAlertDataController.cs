using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Same shape as the other controllers but does not implement IDALDataController, so it is
    /// called by its concrete type.
    /// </summary>
    public class WeighingAlertDataController
    {
        private static WeighingAlertRepository repository;

        /// <summary>
        /// Static controller constructor.
        /// </summary>
        static WeighingAlertDataController()
        {
            // Create repository for the connection string provided
            repository = new WeighingAlertRepository("Oblavan");
        }




        /// <summary>
        /// Get one object from database using a specific primary key.
        /// </summary>
        public WeighingAlert GetOne(int iD)
        {
            // The key is an int here, while Search reads the alert id as a long from
            // SearchBigInts.
            return repository.GetWeighingAlertByWeighingAlertID(iD);
        }

        /// <summary>
        /// Get many objects from database using specific primary keys.
        /// </summary>
        public List<WeighingAlert> GetMany(List<int> iD)
        {
            List<WeighingAlert> results = new List<WeighingAlert>();

            // Only null is refused; an empty list gives an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for WeighingAlert.GetMany.");
            }

            // Results keep input order and repeat for duplicate ids.
            foreach (int singleiD in iD)
            {
                results.Add(repository.GetWeighingAlertByWeighingAlertID(singleiD));
            }

            return results;
        }

        /// <summary>
        /// Get a list of all objects of type WeighingAlert from database.
        /// </summary>
        public List<WeighingAlert> GetAll()
        {
            return repository.GetAllFromWeighingAlert();
        }

        /// <summary>
        /// Insert one object to database.
        /// </summary>
        public WeighingAlert InsertOne(WeighingAlert domainObject)
        {
            // The passed object is returned, so a key set on it by the repository shows up to the
            // caller.
            repository.Add(domainObject);

            return domainObject;
        }

        public List<WeighingAlert> InsertMany(List<WeighingAlert> domainObject)
        {
            List<WeighingAlert> results = new List<WeighingAlert>();

            // Items are added one at a time with no transaction, so a failure leaves earlier items
            // stored.
            foreach (WeighingAlert singleDomainObject in domainObject)
            {
                repository.Add(singleDomainObject);

                results.Add(singleDomainObject);
            }

            return results;
        }

        /// <summary>
        /// Update one object inside database.
        /// </summary>
        public void UpdateOne(WeighingAlert domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update many objects inside database.
        /// </summary>
        public void UpdateMany(List<WeighingAlert> domainObject)
        {
            foreach (WeighingAlert singleDomainObject in domainObject)
            {
                repository.Save(singleDomainObject);
            }
        }

        /// <summary>
        /// Delete one object from database.
        /// </summary>
        public void DeleteOne(WeighingAlert domainObject)
        {
            // Only WeighingAlertID is used for the delete.
            repository.Remove(domainObject.WeighingAlertID);
        }

        /// <summary>
        /// Delete many objects from database.
        /// </summary>
        public void DeleteMany(List<WeighingAlert> domainObject)
        {
            foreach (WeighingAlert singleDomainObject in domainObject)
            {
                repository.Remove(singleDomainObject.WeighingAlertID);
            }
        }



        /// <summary>
        /// Perform specific search using controller.
        /// </summary>
        public List<WeighingAlert> Search(WCFSearchParameter domainObject)
        {
            // The three ids come from SearchBigInts, the flags and type fields from SearchInts and
            // the date fields from SearchStrings, each at a fixed index the caller must fill.
            long? weighingAlertID = domainObject.SearchBigInts[0];
            long? jobID = domainObject.SearchBigInts[1];
            long? retainSampleID = domainObject.SearchBigInts[2];
            int? passAlert = domainObject.SearchInts[0];
            int? readyToAnalyseAlert = domainObject.SearchInts[1];
            int? readyToAnalyseAlertUpdateTypeID = domainObject.SearchInts[2];
            int? alertEmailed = domainObject.SearchInts[3];
            int? weighingAlertTypeID = domainObject.SearchInts[4];
            int? weighingAlertTypeIDOp = domainObject.SearchInts[5];
            int? alertEmailedOp = domainObject.SearchInts[6];
            string dateEmailedOp = domainObject.SearchStrings[0];
            string dateEmailed = domainObject.SearchStrings[1];
            string orderby = domainObject.SearchStrings[2];
            // Arguments are passed in the repository's order, not the order read above, and two
            // int/string pairs are merged through SearchHelper.StringOp.
            return repository.GetWeighingAlertSearch(weighingAlertID, passAlert, jobID, retainSampleID, readyToAnalyseAlert, readyToAnalyseAlertUpdateTypeID, SearchHelper.StringOp(alertEmailed, dateEmailedOp), SearchHelper.StringOp(weighingAlertTypeID, dateEmailed), weighingAlertTypeIDOp, alertEmailedOp, orderby);
        }
    }
}
