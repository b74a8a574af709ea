/*
 * Serves SamplingStation records through the generic data-controller interface by forwarding each
 * call to one static repository. The list methods make one repository call per element, in input
 * order. Search reads a bool or null, seven int slots and three string slots from a
 * WCFSearchParameter and copies them into a second set of local variables. It then calls the
 * repository's search method with those locals.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SamplingStationDataController : IDALDataController<SamplingStation>
    {
        /// <summary>
        /// Shared by all instances and set once, before first use, by the static constructor.
        /// </summary>
        private static SamplingStationRepository repository;
        static SamplingStationDataController()
        {
            repository = new SamplingStationRepository("Oblavan");
        }
        
        public SamplingStation GetOne(int iD)
        {
            return repository.GetSamplingStationBySamplingStationID(iD);
            
        }
        
        public List<SamplingStation> GetMany(List<int> iD)
        {
            // Only null is refused; an empty list yields an empty result.
            if(iD == null)
            {
                throw new System.Exception ( "You must supply an id for SamplingStation.GetMany." );
            }
            
            List<SamplingStation> returning = new List<SamplingStation>();
            
            // result[k] corresponds to iD[k], and a duplicated id is looked up again.
            foreach(int i in iD)
            {
                returning.Add(repository.GetSamplingStationBySamplingStationID(i));
                
            }
            return returning;
        }
        
        public List<SamplingStation> GetAll()
        {
            return repository.GetAllFromSamplingStation();
           
        }
        
        public SamplingStation InsertOne(SamplingStation domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        
        public List<SamplingStation> InsertMany(List<SamplingStation> domainObject)
        {
            List<SamplingStation> returning = new List<SamplingStation>();
            // Adds run one at a time in list order, so an exception partway leaves earlier
            // stations already added.
            foreach(SamplingStation q in domainObject)
            {
                repository.Add(q);
                returning.Add(q);
            }
            return returning;
        }
        
        public void UpdateOne(SamplingStation domainObject)
        {
            repository.Save(domainObject);
            
        }
        
        public void UpdateMany(List<SamplingStation> domainObject)
        {
            foreach(SamplingStation q in domainObject)
            {
                repository.Save(q);
            }
            
        }
        
        public void DeleteOne(SamplingStation domainObject)
        {
            // Only the id is read from the object.
            repository.Remove(domainObject.SamplingStationID);
            
        }
        
        public void DeleteMany(List<SamplingStation> domainObject)
        {
            foreach (SamplingStation q in domainObject)
            {
                repository.Remove(q.SamplingStationID);
            }
        }
        
        public List<SamplingStation> Search(WCFSearchParameter domainObject)
        {
            // The first object slot must hold a bool or null; int slots 0 to 6 and string slots 0
            // to 2 must exist.
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? SamplingStationID = domainObject.SearchInts[0];
            int? EAC = domainObject.SearchInts[1];
            int? ClientID = domainObject.SearchInts[2];
            int? CreatedBy = domainObject.SearchInts[3];
            int? ModifiedBy = domainObject.SearchInts[4];
            int? DeletedBy = domainObject.SearchInts[5];
            int? SortOrderBy = domainObject.SearchInts[6];
            string SamplingStationName = domainObject.SearchStrings[0];
            string GeoJsonCoordinates = domainObject.SearchStrings[1];
            string GeoJsonPolygon = domainObject.SearchStrings[2];
            
            // These locals only re-bind the values read above; their names do not match their
            // sources, so trace each one back before changing the call.
            SamplingStationRepository rep = repository;
            int? s = SamplingStationID;
            string StringOp = SearchHelper.StringOp(ClientID, SamplingStationName);
            string s1 = SearchHelper.StringOp(CreatedBy, GeoJsonCoordinates);
            bool? isActive = Active;
            int? clientID = EAC;
            // Explicit narrowing to short?: null stays null, and in an unchecked context a value
            // outside the short range wraps, so 70000 becomes 4464.
            short? Id = (short?)ModifiedBy;
            int? handedOverBy = DeletedBy;
            int? QCSampleType = SortOrderBy;
            string Search = GeoJsonPolygon;
            
            // Argument order follows the repository signature; the two strings built with
            // SearchHelper.StringOp take its second and third positions.
            return rep.GetSamplingStationSearch(s, StringOp, s1, isActive, clientID, Id, handedOverBy, QCSampleType, Search);
        }
    }
}
