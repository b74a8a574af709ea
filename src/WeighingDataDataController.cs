/*
 * Supports create, read, update, delete and search for WeighingData records by handing each call
 * to one static WeighingDataRepository. The static constructor builds it once, and every instance
 * shares it. Batch methods walk their list in order and make one repository call per item, so a
 * failure partway leaves the earlier items already processed. Search unpacks fixed positional
 * slots of a WCFSearchParameter into typed arguments before querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WeighingDataDataController : IDALDataController<WeighingData>
    {
        /// <summary>
        /// Static, so it is created once before the type is first used and shared by all controller
        /// instances.
        /// </summary>
        private static WeighingDataRepository repository;

        /// <summary>
        /// Static controller constructor.
        /// </summary>
        static WeighingDataDataController()
        {
            // Create repository for the connection string provided
            repository = new WeighingDataRepository("Oblavan");
        }




        /// <summary>
        /// Get one object from database using a specific primary key.
        /// </summary>
        public WeighingData GetOne(int iD)
        {
            return repository.GetWeighingDataByWeighingDataID(iD);
        }

        /// <summary>
        /// Get many objects from database using specific primary keys.
        /// </summary>
        public List<WeighingData> GetMany(List<int> iD)
        {
            List<WeighingData> results = new List<WeighingData>();

            // A null list is rejected with a plain Exception. An empty list gives an empty result,
            // and duplicate ids are fetched again and appear twice.
            if (iD == null)
            {
                throw new Exception("You must supply an id for WeighingData.GetMany.");
            }

            foreach (int singleiD in iD)
            {
                results.Add(repository.GetWeighingDataByWeighingDataID(singleiD));
            }

            return results;
        }

        /// <summary>
        /// The job id and element-symbol XML pass through unchanged; the XML is not parsed or
        /// checked here.
        /// </summary>
        public void ReStoreWeight(long jobID, string elementSymbolXML)
        {
            repository.ReStoreWeight(jobID, elementSymbolXML);
        }

        public List<WeighingData> GetWeighingDataByJobIDandXML(long jobID, string elementSymbolXML)
        {
            return repository.GetWeighingDataByJobIDandXML(jobID, elementSymbolXML);
        }

        /// <summary>
        /// Get a list of all objects of type WeighingData from database.
        /// </summary>
        public List<WeighingData> GetAll()
        {
            return repository.GetAllFromWeighingData();
        }

        /// <summary>
        /// Insert one object to database.
        /// </summary>
        public WeighingData InsertOne(WeighingData domainObject)
        {
            repository.Add(domainObject);

            // Returns the same instance that was passed in, so any change Add makes to it is
            // visible to the caller.
            return domainObject;
        }

        public List<WeighingData> InsertMany(List<WeighingData> domainObject)
        {
            List<WeighingData> results = new List<WeighingData>();

            // A null list throws when enumerated. Results hold the same instances in input order.
            foreach (WeighingData singleDomainObject in domainObject)
            {
                repository.Add(singleDomainObject);

                results.Add(singleDomainObject);
            }

            return results;
        }

        /// <summary>
        /// Update one object inside database.
        /// </summary>
        public void UpdateOne(WeighingData domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update many objects inside database.
        /// </summary>
        public void UpdateMany(List<WeighingData> domainObject)
        {
            foreach (WeighingData singleDomainObject in domainObject)
            {
                repository.Save(singleDomainObject);
            }
        }

        /// <summary>
        /// Delete one object from database.
        /// </summary>
        public void DeleteOne(WeighingData domainObject)
        {
            // Deletion uses only WeighingDataID; the object's other fields are ignored.
            repository.Remove(domainObject.WeighingDataID);
        }

        /// <summary>
        /// Delete many objects from database.
        /// </summary>
        public void DeleteMany(List<WeighingData> domainObject)
        {
            foreach (WeighingData singleDomainObject in domainObject)
            {
                repository.Remove(singleDomainObject.WeighingDataID);
            }
        }



        
        public List<WeighingData> Search(WCFSearchParameter domainObject)
        {
            // Callers must fill SearchBigInts[0], SearchInts[0] to [5] and SearchStrings[0] to [1]
            // in this order, or indexing throws.
            long? weighingDataID = domainObject.SearchBigInts[0];
            int? jobID = domainObject.SearchInts[0];
            int? jobPrepID = domainObject.SearchInts[1];
            int? jobSampleID = domainObject.SearchInts[2];
            int? elementSymbol = domainObject.SearchInts[3];
            int? jobPrepIDOp = domainObject.SearchInts[4];
            int? jobSampleIDOp = domainObject.SearchInts[5];
            string monitorData = domainObject.SearchStrings[0];
            string targetWeight = domainObject.SearchStrings[1];
            // SearchHelper.StringOp merges the element-symbol value and the monitor-data string
            // into one argument. The two operator ints and the target-weight string pass through
            // as they are.
            return repository.GetWeighingDataSearch(weighingDataID, jobID, jobPrepID, jobSampleID, SearchHelper.StringOp(elementSymbol, monitorData), jobPrepIDOp, jobSampleIDOp, targetWeight);
        }
    }
}
