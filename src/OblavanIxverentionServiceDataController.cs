/*
 * Maps queued service-call records between callers and a data repository built with its own name
 * string. Each method forwards to one static repository, and the batch read, insert, update and
 * delete methods make one repository call per element. Search unpacks fixed positions of a
 * parameter object into a twenty-argument repository query. SearchByActionName reuses that same
 * query with all but three arguments null.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Configuration; // Must Add Manually!
using System.Data.SqlClient; // REQUIRED


namespace BraveNor.LIMS.DAL.BusinessLogic
{
     /// <summary>
     /// Controller over queued ixverention service calls keyed by a 64-bit ID. It uses its own
     /// connection name, unlike the other controllers here.
     /// </summary>
     public class OblavanIxverentionServiceDataController : IDALDataBigIntController<OblavanIxverentionService>
    {
        static OblavanIxverentionServiceRepository repository;

        /// <summary>
        /// Runs once, before first use. It builds the repository with a different name string than
        /// the other controllers pass to theirs. If that constructor throws, every later use of
        /// this class fails with a TypeInitializationException.
        /// </summary>
        static OblavanIxverentionServiceDataController()
        {
            repository = new OblavanIxverentionServiceRepository("OblavanInterfaceService");
        }

        public OblavanIxverentionService GetOne(long iD)
        {
            return repository.GetOblavanIxverentionServiceByOblavanIxverentionServiceID(iD);
        }

        public List<OblavanIxverentionService> GetMany(List<long> iD)
        {
            // Rejects a null list with a plain Exception. Otherwise it makes one lookup per ID in
            // input order, so a duplicate ID appears twice and an empty list returns an empty
            // result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for OblavanIxverentionService.GetMany.");
            }
            List<OblavanIxverentionService> foundIemOblavanIxverentionServices = new List<OblavanIxverentionService>();
            foreach (var id in iD)
            {
                foundIemOblavanIxverentionServices.Add(repository.GetOblavanIxverentionServiceByOblavanIxverentionServiceID(id));
            }
            return foundIemOblavanIxverentionServices;
        }

        public List<OblavanIxverentionService> GetAll()
        {
            return repository.GetAllFromOblavanIxverentionService();
        }

        public OblavanIxverentionService InsertOne(OblavanIxverentionService domainObject)
        {
            // Returns the same instance it was given, not an object produced by the repository.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<OblavanIxverentionService> InsertMany(List<OblavanIxverentionService> domainObject)
        {
            List<OblavanIxverentionService> lstInsertOblavanIxverentionService = new List<OblavanIxverentionService>();
            // Items before a failing Add stay added. The returned list holds the same references
            // in input order.
            foreach (OblavanIxverentionService item in domainObject)
            {
                repository.Add(item);
                lstInsertOblavanIxverentionService.Add(item);
            }

            return lstInsertOblavanIxverentionService;
        }

        public void UpdateOne(OblavanIxverentionService domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<OblavanIxverentionService> domainObject)
        {
            // Calls Save once per item. If a later Save throws, the earlier saves are not undone
            // here.
            foreach (OblavanIxverentionService item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(OblavanIxverentionService domainObject)
        {
            repository.Remove(domainObject.OblavanIxverentionServiceID);
        }

        public void DeleteMany(List<OblavanIxverentionService> domainObject)
        {
            // Each removal uses only the entity's key. An exception part-way leaves the earlier
            // removals done.
            foreach (OblavanIxverentionService item in domainObject)
            {
                repository.Remove(item.OblavanIxverentionServiceID);
            }
        }




        public List<OblavanIxverentionService> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Reads by fixed index, so callers must fill at least two SearchObjects, twelve
            // SearchInts, nine SearchStrings, three SearchBigInts and two SearchDates entries.
            // Each SearchObjects cast accepts only null or a boxed bool.
            bool? sentToOblavan = (bool?)domainObject.SearchObjects[0];
            bool? isIxverented = (bool?)domainObject.SearchObjects[1];
            int? maxRow = domainObject.SearchInts[0];
            int? instrumentOp = domainObject.SearchInts[1];
            int? instrumentOperator = domainObject.SearchInts[2];
            int? actionOp = domainObject.SearchInts[3];
            int? actionOperator = domainObject.SearchInts[4];
            int? belongsToOp = domainObject.SearchInts[5];
            int? belongsToOperator = domainObject.SearchInts[6];
            int? objectIDOp = domainObject.SearchInts[7];
            int? objectIDOperator = domainObject.SearchInts[8];
            int? recordIDOp = domainObject.SearchInts[9];
            int? recordIDOperator = domainObject.SearchInts[10];
            int? oblavanResponseMessagOperator = domainObject.SearchInts[11];
            string instrument = domainObject.SearchStrings[0];
            string action = domainObject.SearchStrings[1];
            string arguments = domainObject.SearchStrings[2];
            string resultSet = domainObject.SearchStrings[3];
            string functionResults = domainObject.SearchStrings[4];
            string belongsTo = domainObject.SearchStrings[5];
            string objectID = domainObject.SearchStrings[6];
            string recordID = domainObject.SearchStrings[7];
            string oblavanResponseMessage = domainObject.SearchStrings[8];
            long? oblavanIxverentionID = domainObject.SearchBigInts[0];
            long? resultID = domainObject.SearchBigInts[1];
            long? oblavanIxverentionServiceID = domainObject.SearchBigInts[2];
            DateTime? fromATimeStamp = domainObject.SearchDates[0];
            DateTime? toATimeStamp = domainObject.SearchDates[1];

            // The order here must match the repository method's parameter list. Text filters go
            // through SearchHelper.StringOp with an operator code, and the last string is passed
            // bare. SearchByActionName below puts isProcessed in slot 10, which this call fills
            // with sentToOblavan, and true in slot 13, filled here with isIxverented.
            return repository.GetOblavanIxverentionServiceSearch(oblavanIxverentionID, SearchHelper.StringOp(instrumentOperator, instrument), resultID, SearchHelper.StringOp(actionOp, action), oblavanIxverentionServiceID, SearchHelper.StringOp(actionOperator, arguments), SearchHelper.StringOp(belongsToOp, resultSet), SearchHelper.StringOp(belongsToOperator, functionResults), maxRow, sentToOblavan, SearchHelper.StringOp(objectIDOp, belongsTo), instrumentOp, isIxverented, fromATimeStamp, SearchHelper.StringOp(objectIDOperator, objectID), toATimeStamp, SearchHelper.StringOp(recordIDOp, recordID), recordIDOperator, oblavanResponseMessagOperator, oblavanResponseMessage);
        }

            /// <param name="actionName">Action Name to search.</param>
            /// <param name="ActionOperator">Operator for action.</param>
            public List<OblavanIxverentionService> SearchByActionName(string actionName, bool isProcessed, int ActionOperator)
        {
            // The actionName filter sits in the fourth position, isProcessed goes in the tenth,
            // and the thirteenth position is always true. Every other filter is null.
            return repository.GetOblavanIxverentionServiceSearch(null, null, null, SearchHelper.StringOp(ActionOperator, actionName), null, null, null, null, null, isProcessed, null, null, true, null, null, null, null,null, null, null);
            
        }
    }
}
