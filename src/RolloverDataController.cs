/*
 * Serves Rollover records through the int-keyed data-controller contract by delegating to a static
 * repository built in the static constructor, with extra lookups by unit id and by roller id. It
 * also reaches outside its own repository: DeleteJobPreparationByJobID hands command text to a new
 * ILSqlDataController through the generic WCFSearchParameter channel.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business-layer controller for Rollover records, keyed by RollerID and backed by one shared
    /// repository bound to "Oblavan".
    /// </summary>
    public class RolloverDataController : IDALDataController<Rollover>
    {
        static RolloverRepository repository;
        static RolloverDataController()
        {
            repository = new RolloverRepository("Oblavan");
        }
        #region IDALDataController<Rollover> Members

        public Rollover GetOne(int iD)
        {
            return repository.GetRolloverByRollerID(iD);
        }

        /// <summary>
        /// Makes the same repository call as GetOne, so the two return the same result for the same
        /// number.
        /// </summary>
        public Rollover GetRolloversByRollerID(int rollerID)
        {
            return repository.GetRolloverByRollerID(rollerID);
        }

        /// <summary>
        /// Returns a list rather than a single record; the filtering by unit id happens in the
        /// repository.
        /// </summary>
        public List<Rollover> GetRolloverByUnitID(int unitID)
        {
            return repository.GetRolloverByUnitID(unitID);
        }

        /// <summary>
        /// Each id is looked up by RollerID; null throws, empty gives empty, and duplicates are
        /// kept.
        /// </summary>
        public List<Rollover> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Rollovers.GetMany.");
            }
            List<Rollover> myList = new List<Rollover>();
            foreach (int myID in iD)
            {
                myList.Add(repository.GetRolloverByRollerID(myID));
            }
            return myList;
        }

        public List<Rollover> GetAll()
        {
            return repository.GetAllFromRollover();
        }

        public Rollover InsertOne(Rollover domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<Rollover> InsertMany(List<Rollover> domainObject)
        {
            List<Rollover> myList = new List<Rollover>();
            foreach (Rollover myObj in domainObject)
            {
                repository.Add(myObj);
                myList.Add(myObj);
            }
            return myList;
        }

        public void UpdateOne(Rollover domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Rollover> domainObject)
        {
            foreach (Rollover myObj in domainObject)
            {
                repository.Save(myObj);
            }
        }

        public void DeleteOne(Rollover domainObject)
        {
            repository.Remove(domainObject.RollerID);
        }
        public void DeleteMany(List<Rollover> domainObject)
        {
            foreach (Rollover myObj in domainObject)
            {
                repository.Remove(myObj.RollerID);
            }
        }

        public void DeleteJobPreparationByJobID(long iJobID)
        {
            // Ids of zero or below return silently, so no command is built or sent for them.
            if (iJobID <= 0)
                return;

            WCFSearchParameter myParam = new WCFSearchParameter();
            // The command text sits in the third SearchObjects slot, with the first two null; for
            // iJobID 42 it reads exec DeleteJobPreparationByJobID @jobID = 42.
            myParam.SearchObjects = new object[] { null, null, @"exec DeleteJobPreparationByJobID @jobID = " + iJobID.ToString() };

            ILSqlDataController mySed = new ILSqlDataController();
            // The return value of GenericSearch is not used.
            mySed.GenericSearch(myParam);
        }

        public List<Rollover> Search(WCFSearchParameter domainObject)
        {
            // Needs SearchObjects[0] to be null or a boxed bool, plus six SearchInts and one
            // SearchString.
            bool? mb1 = (bool?)domainObject.SearchObjects[0];
            int? mi1 = domainObject.SearchInts[0];
            int? mi2 = domainObject.SearchInts[1];
            int? mi3 = domainObject.SearchInts[2];
            int? mi4 = domainObject.SearchInts[3];
            int? mi5 = domainObject.SearchInts[4];
            int? mi6 = domainObject.SearchInts[5];
            string ms1 = domainObject.SearchStrings[0];
            // The bool is the fifth argument, after SearchInts[0] to [3]; keep this order if slots
            // are added.
            return repository.GetRolloverSearch(mi1, mi2, mi3, mi4, mb1, mi5, mi6, ms1);
        }

        #endregion
    }
}
