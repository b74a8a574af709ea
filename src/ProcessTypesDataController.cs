/*
 * Exposes process type entities through the IDALDataController operations, forwarding each call to
 * one static repository that is built once when the type initializes. The list methods repeat the
 * single-item repository call per element in list order and stop at the first exception without
 * undoing earlier calls. Unlike the other controllers, this one has no Search method.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller of Process types
    /// </summary>
    public class ProcessTypesDataController : IDALDataController<ProcessTypes>
    {
        /// <summary>
        /// Static, so a single repository is shared by every caller, and the static constructor is
        /// the only place that assigns it.
        /// </summary>
        private static ProcessTypesRepository repository;

        /// <summary>
        /// The runtime runs this once before first use. A throw here makes later uses of the type
        /// fail with TypeInitializationException.
        /// </summary>
        static ProcessTypesDataController()
        {
            repository = new ProcessTypesRepository("Oblavan");
        }

        #region IDALDataController Members

        public BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes GetOne(int iD)
        {

            // The key used here is ProcessTypeId. The result is returned without any null check.
            return repository.GetProcessTypesByProcessTypeId(iD);
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes> GetMany(List<int> iD)
        {
            // A null list throws before any lookup, while an empty one returns an empty list.
            if (iD == null)
                throw new Exception("You must supply an id for ProcessTypes.GetMany.");

            List<BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes> returnVal = new List<BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes>();
            // One lookup per ID, in order, with duplicates kept.
            foreach (int id in iD)
            {
                returnVal.Add(repository.GetProcessTypesByProcessTypeId(id));
            }
            return returnVal;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes> GetAll()
        {
            return repository.GetAllFromProcessTypes();
        }

        public BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes InsertOne(BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes domainObject)
        {
            repository.Add(domainObject);
            // Returns the same reference passed to Add.
            return domainObject;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes> domainObject)
        {
            List<BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes> returnVal = new List<BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes>();
            // A null list throws NullReferenceException here, and a failing Add stops the loop
            // with earlier adds kept.
            foreach (BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes obj in domainObject)
            {
                repository.Add(obj);
                returnVal.Add(obj);
            }
            return returnVal;
        }

        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes domainObject)
        {
            // Save handles updates, and Add handles inserts.
            repository.Save(domainObject);
        }

        public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes obj in domainObject)
            {
                repository.Save(obj);
            }
        }

        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes domainObject)
        {
            // Only ProcessTypeId is read from the entity.
            repository.Remove(domainObject.ProcessTypeId);
        }

        public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.ProcessTypes obj in domainObject)
            {
                // Each key is removed in its own call, in list order.
                repository.Remove(obj.ProcessTypeId);

            }
        }
        #endregion
    }
}
