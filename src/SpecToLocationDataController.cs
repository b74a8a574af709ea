/*
 * Gives create, read, update and delete access to SpecToLocation records through one static
 * SpecToLocationRepository, shared by all instances and created once by the static constructor.
 * List methods call the repository once per element in input order. Search maps positional
 * WCFSearchParameter slots to repository arguments. Unlike the other controllers here, it has no
 * batch XML or GetManyByIDs method.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecToLocationDataController : IDALDataController<SpecToLocation>
    {
        private static SpecToLocationRepository repository;
        
        static SpecToLocationDataController()
        {
            repository = new SpecToLocationRepository("Oblavan");
        }

        public SpecToLocation GetOne(int iD)
        {
            return repository.GetSpecToLocationBySpecToLocationID(iD);
        }

        /// <summary>
        /// Throws on a null list; duplicate ids are looked up and returned twice.
        /// </summary>
        public List<SpecToLocation> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecToLocation.GetMany.");
            }

            List<SpecToLocation> items = new List<SpecToLocation>();

            foreach (int id in iD)
            {
                items.Add(repository.GetSpecToLocationBySpecToLocationID(id));
            }

            return items;
        }
      
        public List<SpecToLocation> GetAll()
        {
            return repository.GetAllFromSpecToLocation();
        }

        public SpecToLocation InsertOne(SpecToLocation domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Returns the same references it added, in order. An exception from Add ends the loop, and
        /// the items before it have already been added.
        /// </summary>
        public List<SpecToLocation> InsertMany(List<SpecToLocation> domainObject)
        {
            List<SpecToLocation> items = new List<SpecToLocation>();

            foreach (SpecToLocation item in domainObject)
            {
                repository.Add(item);
                items.Add(item);
            }

            return items;
        }

        public void UpdateOne(SpecToLocation domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SpecToLocation> domainObject)
        {
            foreach (SpecToLocation item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// The row is removed by SpecToLocationID only.
        /// </summary>
        public void DeleteOne(SpecToLocation domainObject)
        {
            repository.Remove(domainObject.SpecToLocationID);
        }

        public void DeleteMany(List<SpecToLocation> domainObject)
        {
            foreach (SpecToLocation item in domainObject)
            {
                repository.Remove(item.SpecToLocationID);
            }
        }

        /// <summary>
        /// Needs at least five SearchInts and one SearchString. No value goes through
        /// SearchHelper.StringOp; SearchInts[4] and SearchStrings[0] go straight to the repository
        /// as its last two arguments.
        /// </summary>
        public List<SpecToLocation> Search(WCFSearchParameter domainObject)
        {
            int? iD = domainObject.SearchInts[0];
            int? specID = domainObject.SearchInts[1];
            int? siteID = domainObject.SearchInts[2];
            int? flags = domainObject.SearchInts[3];
            int? createdOn = domainObject.SearchInts[4];
            string lastUpdatedOn = domainObject.SearchStrings[0];
            return repository.GetSpecToLocationSearch(iD,specID,siteID
                                        ,flags,createdOn,lastUpdatedOn);
        }
    }
}
