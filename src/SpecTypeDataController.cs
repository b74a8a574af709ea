/*
 * Handles SpecType records by passing each call to one static repository. This part of the partial
 * class holds lookups by id, the list operations and a search method named SpecTypeSearch. The
 * list methods call the repository once per element, in input order. SpecTypeSearch reads six int
 * slots and one string slot from a WCFSearchParameter and passes them on unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public partial class SpecTypeDataController : IDALDataController<SpecType>
    {
        /// <summary>
        /// One repository for the whole type, shared by every instance and assigned in the static
        /// constructor.
        /// </summary>
        private static SpecTypeRepository repository;
        static SpecTypeDataController()
        {
            repository = new SpecTypeRepository("Oblavan");
        }
        
        public SpecType GetOne(int iD)
        {
            return repository.GetSpecTypeBySpecTypeID(iD);
            
        }
        /// <summary>
        /// Makes the same repository call as GetOne; the jobID argument is used as a SpecTypeID.
        /// </summary>
        public SpecType GetSpecTypesBySpecTypesID(int jobID)
        {
            return repository.GetSpecTypeBySpecTypeID(jobID);
        }
        
        public List<SpecType> GetMany(List<int> iD)
        {
            // An empty list is accepted and gives an empty list.
            if(iD == null)
            {
                throw new System.Exception ( "You must supply an id for SpecTypes.GetMany." );
            }
            
            List<SpecType> returning = new List<SpecType>();
            
            // One lookup per id, kept in input order.
            foreach(int i in iD)
            {
                returning.Add(repository.GetSpecTypeBySpecTypeID(i));
                
            }
            return returning;
        }
        
        public List<SpecType> GetAll()
        {
            return repository.GetAllFromSpecType();
           
        }

        public List<SpecType> SpecTypeSearch(WCFSearchParameter domainObject)
        {
            // int slots 0 to 5 and string slot 0 must be filled; no object slot is read.
            int? iServices = domainObject.SearchInts[0];
            int? iDate = domainObject.SearchInts[1];
            int? isaAnalysis = domainObject.SearchInts[2];
            int? iCreated = domainObject.SearchInts[3];
            int? iModified = domainObject.SearchInts[4];
            int? iDeleted = domainObject.SearchInts[5];
            string sStatus = domainObject.SearchStrings[0]; 

            // Values go through in the order they were read, with no SearchHelper.StringOp
            // pairing.
            return repository.GetSpecTypeSearch(iServices, iDate, isaAnalysis, iCreated,
                                                iModified, iDeleted, sStatus);
        }
        
        public List<SpecType> InsertMany(List<SpecType> domainObject)
        {
            List<SpecType> returning = new List<SpecType>();
            // If an Add throws, the items before it have already been added.
            foreach(SpecType q in domainObject)
            {
                repository.Add(q);
                returning.Add(q);
            }
            return returning;
        }

        public SpecType InsertOne(SpecType domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public void UpdateOne(SpecType domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SpecType> domainObject)
        {
            foreach(SpecType q in domainObject)
            {
                repository.Save(q);
            }
        }

        public void DeleteOne(SpecType domainObject)
        {
            // Removes by SpecTypeID alone.
            repository.Remove(domainObject.SpecTypeID);
        }

        public void DeleteMany(List<SpecType> domainObject)
        {
            foreach(SpecType q in domainObject)
            {
                repository.Remove(q.SpecTypeID);
            }
        }
    }
}
