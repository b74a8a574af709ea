/*
 * Implements the int-keyed data controller contract for YardLocation by forwarding each call to a
 * single YardLocationRepository that all instances share. The static constructor builds that
 * repository from the transaction database name. The batch methods call the single-item repository
 * method once per element. Search reads one object, four ints and two strings by position and
 * hands them to the repository's search method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class YardLocationDataController : IDALDataController<BusinessEntities.YardLocation>
    {
        /// <summary>
        /// Static, so every controller instance uses this one repository, which is assigned once
        /// before first use.
        /// </summary>
        private static YardLocationRepository repository;

        static YardLocationDataController()
        {
            repository = new YardLocationRepository(ControllerConstants.TransactionDBName);
        }

        public BusinessEntities.YardLocation GetOne(int iD)
        {
            return repository.GetYardLocationByYardLocationID(iD);
        }
        public List<BusinessEntities.YardLocation> GetMany(List<int> iD)
        {
            // Only a null list is rejected; an empty list returns an empty result.
            if (iD == null)
                throw new System.Exception("You must supply an id for YardLocation.GetMany.");

            List<BusinessEntities.YardLocation> retVal = new List<BusinessEntities.YardLocation>();
            // Results keep the input order, with one repository lookup per ID, duplicates
            // included.
            foreach (int i in iD)
            {
                retVal.Add(repository.GetYardLocationByYardLocationID(i));
            }
            return retVal;
        }
        public List<BusinessEntities.YardLocation> GetAll()
        {
            return repository.GetAllFromYardLocation();
        }
        public BusinessEntities.YardLocation InsertOne(BusinessEntities.YardLocation domainObject)
        {
            repository.Add(domainObject);
            // The caller's own object is returned after it has been passed to Add.
            return domainObject;
        }
        public List<BusinessEntities.YardLocation> InsertMany(List<BusinessEntities.YardLocation> domainObject)
        {
            List<BusinessEntities.YardLocation> retVal = new List<BusinessEntities.YardLocation>();

            // Entities go to Add one at a time, so if one fails, the earlier ones have already
            // been passed to the repository.
            foreach (BusinessEntities.YardLocation entity in domainObject)
            {
                repository.Add(entity);
                retVal.Add(entity);
            }
            return retVal;
        }
        public void UpdateOne(BusinessEntities.YardLocation domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<BusinessEntities.YardLocation> domainObject)
        {
            foreach (BusinessEntities.YardLocation entity in domainObject)
            {
                repository.Save(entity);
            }
        }
        public void DeleteOne(BusinessEntities.YardLocation domainObject)
        {
            // Deletion goes by YardLocationID only, and a null object throws before the repository
            // is reached.
            repository.Remove(domainObject.YardLocationID);
        }
        public void DeleteMany(List<BusinessEntities.YardLocation> domainObject)
        {
            foreach (BusinessEntities.YardLocation entity in domainObject)
            {
                repository.Remove(entity.YardLocationID);
            }
        }
        public List<BusinessEntities.YardLocation> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must hold a boxed bool or null; any other type makes this unboxing
            // cast throw InvalidCastException.
            bool? activeStatusId = (bool?)domainObject.SearchObjects[0];
            // The SearchInts positions 0 to 3 and SearchStrings positions 0 to 1 must all be
            // present, or indexing throws.
            int? yardLocationId = domainObject.SearchInts[0];
            int? yardLocationId_Op = domainObject.SearchInts[1];
            int? locationRow = domainObject.SearchInts[2];
            int? locationRow_Op = domainObject.SearchInts[3];
            string locationDesc = domainObject.SearchStrings[0];
            string locationDesc_Op = domainObject.SearchStrings[1];
            // The description's operator is passed last, after the row values, so this order must
            // match GetYardLocationSearch's parameter list.
            return repository.GetYardLocationSearch(activeStatusId, yardLocationId, yardLocationId_Op, locationDesc, locationRow, locationRow_Op, locationDesc_Op);
        }
    }
}
