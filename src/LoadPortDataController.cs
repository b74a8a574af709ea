using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller of Load port
    /// </summary>
    public class LoadPortDataController : IDALDataController<LoadPort>
    {
        /// <summary>
        /// One repository instance per controller type, shared by every instance and every thread
        /// that uses this controller.
        /// </summary>
        private static LoadPortRepository repository;

        /// <summary>
        /// This runs once, before the first use of the type. If the repository constructor throws,
        /// every later use of this type fails with a TypeInitializationException.
        /// </summary>
        static LoadPortDataController()
        {
            repository = new LoadPortRepository("Oblavan");
        }

        #region IDALDataController Members

        /// <summary>
        /// Gets one Load port
        /// </summary>
        /// <param name="iD">Load port Id </param>
        /// <returns>gets the single selected Load port from database</returns>
        public LoadPort GetOne(int iD)
        {
            return repository.GetLoadPortByLoadPortID(iD);
        }

        /// <summary>
        /// Get Load port by LoadPort id
        /// </summary>
        /// <param name="jobID">jobID</param>
        public LoadPort GetLoadPortsByLoadPortsID(int jobID)
        {
            // This does the same lookup as GetOne. The parameter is passed on as the load port id.
            return repository.GetLoadPortByLoadPortID(jobID);
        }

        /// <summary>
        /// Gets many Load port
        /// </summary>
        /// <param name="iD">Load port Id</param>
        /// <returns>From the list of Load port geting the list of all selected Load port</returns>
        public List<LoadPort> GetMany(List<int> iD)
        {
            // A null list is rejected here. Otherwise there is one lookup per id, in the given
            // order, and duplicates repeat.
            if (iD == null)
                throw new Exception("You must supply an id for LoadPorts.GetMany.");

            List<LoadPort> returnVal = new List<LoadPort>();
            foreach (int id in iD)
            {
                returnVal.Add(repository.GetLoadPortByLoadPortID(id));
            }
            return returnVal;
        }

        /// <summary>
        /// Get all Load port from data base
        /// </summary>
        /// <returns>gets the all avaliable records of Load port from database</returns>
        public List<LoadPort> GetAll()
        {
            return repository.GetAllFromLoadPort();
        }

        /// <summary>
        /// inserting one Load port 
        /// </summary>
        /// <param name="domainObject">Load port</param>
        public LoadPort InsertOne(LoadPort domainObject)
        {
            // The same object comes back, with whatever state Add leaves on it.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Each object is added on its own. If one Add throws, the earlier ones stay added. An
        /// empty list returns an empty list.
        /// </summary>
        public List<LoadPort> InsertMany(List<LoadPort> domainObject)
        {
            List<LoadPort> returnVal = new List<LoadPort>();
            foreach (LoadPort obj in domainObject)
            {
                repository.Add(obj);
                returnVal.Add(obj);
            }
            return returnVal;

        }

        /// <summary>
        /// Update one Load port
        /// </summary>
        /// <param name="domainObject">Load port</param>
        public void UpdateOne(LoadPort domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update many Load port
        /// </summary>
        /// <param name="domainObject">Load port</param>
        public void UpdateMany(List<LoadPort> domainObject)
        {
            // Each object is saved on its own. A failure leaves the earlier saves in place.
            foreach (LoadPort obj in domainObject)
            {
                repository.Save(obj);
            }
        }

        /// <summary>
        /// Delete one Load port
        /// </summary>
        /// <param name="domainObject">Load port</param>
        public void DeleteOne(LoadPort domainObject)
        {
            // Only LoadPortID takes part in the delete.
            repository.Remove(domainObject.LoadPortID);
        }

        /// <summary>
        /// Delete many Load port
        /// </summary>
        /// <param name="domainObject">Load port</param>
        public void DeleteMany(List<LoadPort> domainObject)
        {
            foreach (LoadPort obj in domainObject)
            {
                repository.Remove(obj.LoadPortID);

            }
        }
        #endregion

        /// <summary>
        /// Search Method without output parameter
        /// </summary>
        /// <param name="domainObject">WCF estimator Search Parameter object</param>
        /// <returns>List<LoadPort> </returns>
        public List<LoadPort> Search(WCFSearchParameter domainObject)
        {
           
            // The slots are read by fixed position. A short array throws, except for slot 3 below.
            bool? isActive = (bool?)domainObject.SearchObjects[0]; //bool? // IsActive
            int? loadPortID = domainObject.SearchInts[0]; //int?  // LoadPortID
            int? boat = domainObject.SearchInts[1]; //int?  // Boat
            // This int is not a filter of its own. It is paired with LoadPortName in the StringOp
            // call below.
            int? loadPortNumber = domainObject.SearchInts[2]; //int?  // LoadPortNumber
            int? port = domainObject.SearchInts[3]; //int?  // Port
            int? row = domainObject.SearchInts[4]; //int?  // Row
            string extendedAttributes = domainObject.SearchStrings[0]; //string  // ExtendedAttributes
            string loadPortName = domainObject.SearchStrings[1]; //string  // LoadPortName
            string loadPortDescription = domainObject.SearchStrings[2]; //string  // LoadPortDescription
            // ElementAtOrDefault lets a caller send only three strings. The production code filter
            // is then null instead of throwing.
            string loadPortProductionCode = domainObject.SearchStrings.ElementAtOrDefault(3); //string  // LoadPortProductionCode

            // The argument order must match GetLoadPortSearch. StringOp joins Boat with
            // SearchStrings[0] and LoadPortNumber with SearchStrings[1].
            return repository.GetLoadPortSearch(
                 isActive
                , loadPortID
                , SearchHelper.StringOp(boat, extendedAttributes)
                , SearchHelper.StringOp(loadPortNumber, loadPortName)
                , port
                , row
                , loadPortDescription
                , loadPortProductionCode
               
            );
        }
    }
}
