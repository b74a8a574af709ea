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
        /// Runs once per AppDomain. A failure here makes the type unusable for the rest of the
        /// process.
        /// </summary>
        static OblavanIxverentionServiceDataController()
        {
            repository = new OblavanIxverentionServiceRepository("OblavanInterfaceService");
        }

        public OblavanIxverentionService GetOne(long iD)
        {
            return repository.GetOblavanIxverentionServiceByOblavanIxverentionServiceID(iD);
        }

        /// <summary>
        /// Here IDs stay long, so values above int.MaxValue reach the repository unchanged.
        /// Duplicates repeat in the output.
        /// </summary>
        public List<OblavanIxverentionService> GetMany(List<long> iD)
        {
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
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts run one by one. Earlier rows remain if a later Add throws.
        /// </summary>
        public List<OblavanIxverentionService> InsertMany(List<OblavanIxverentionService> domainObject)
        {
            List<OblavanIxverentionService> lstInsertOblavanIxverentionService = new List<OblavanIxverentionService>();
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
            foreach (OblavanIxverentionService item in domainObject)
            {
                repository.Remove(item.OblavanIxverentionServiceID);
            }
        }




        /// <summary>
        /// Reads 12 ints, 9 strings, 3 longs, 2 dates and 2 objects by fixed position. Callers must
        /// match this exact layout.
        /// </summary>
        public List<OblavanIxverentionService> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            bool? sentToOblavan = (bool?)((Object[])domainObject.SearchObjects)[0];
            bool? isIxverented = (bool?)((Object[])domainObject.SearchObjects)[1];
            int? maxRow = (int?)domainObject.SearchInts[0];
            int? instrumentOp = (int?)domainObject.SearchInts[1];
            int? instrumentOperator = (int?)domainObject.SearchInts[2];
            int? actionOp = (int?)domainObject.SearchInts[3];
            int? actionOperator = (int?)domainObject.SearchInts[4];
            int? belongsToOp = (int?)domainObject.SearchInts[5];
            int? belongsToOperator = (int?)domainObject.SearchInts[6];
            int? objectIDOp = (int?)domainObject.SearchInts[7];
            int? objectIDOperator = (int?)domainObject.SearchInts[8];
            int? recordIDOp = (int?)domainObject.SearchInts[9];
            int? recordIDOperator = (int?)domainObject.SearchInts[10];
            int? oblavanResponseMessagOperator = (int?)domainObject.SearchInts[11];
            string instrument = (string)domainObject.SearchStrings[0];
            string action = (string)domainObject.SearchStrings[1];
            string arguments = (string)domainObject.SearchStrings[2];
            string resultSet = (string)domainObject.SearchStrings[3];
            string functionResults = (string)domainObject.SearchStrings[4];
            string belongsTo = (string)domainObject.SearchStrings[5];
            string objectID = (string)domainObject.SearchStrings[6];
            string recordID = (string)domainObject.SearchStrings[7];
            string oblavanResponseMessage = (string)domainObject.SearchStrings[8];
            long? oblavanIxverentionID = (long?)domainObject.SearchBigInts[0];
            long? resultID = (long?)domainObject.SearchBigInts[1];
            long? oblavanIxverentionServiceID = (long?)domainObject.SearchBigInts[2];
            DateTime? fromATimeStamp = (DateTime?)domainObject.SearchDates[0];
            DateTime? toATimeStamp = (DateTime?)domainObject.SearchDates[1];

            // The repository's parameter order does not follow the variable names. For example,
            // the arguments string is paired with actionOperator, and instrumentOp is passed raw.
            // Keep both sides aligned when editing.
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
