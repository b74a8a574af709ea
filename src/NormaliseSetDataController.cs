/*
 * Serves normalise set records through the data-controller contract, with one static repository
 * shared by every instance. The CRUD methods forward one item at a time. Search is the only method
 * that reads a non-integer filter, taking an enabled flag from the object slots of a
 * WCFSearchParameter alongside its int and string slots.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class NormaliseSetDataController : IDALDataController<NormaliseSet>  
    {
        static NormaliseSetRepository repository;

        static NormaliseSetDataController()
        {
            repository = new NormaliseSetRepository("Oblavan");
        }
        public NormaliseSet GetOne(int iD)
        {
            return repository.GetNormaliseSetByNormaliseSetID(iD);
        }

        /// <summary>
        /// Ids are looked up one call each, in input order. A null list throws, and an empty list
        /// returns an empty list.
        /// </summary>
        public List<NormaliseSet> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for NormaliseSets.GetMany.");
            }

            List<NormaliseSet> result = new List<NormaliseSet>();
            foreach (int id in iD)
            {

                result.Add(repository.GetNormaliseSetByNormaliseSetID(id));
            }
            return result;
        }
        public List<NormaliseSet> GetAll()
        {
            return repository.GetAllFromNormaliseSet();
        }

        public NormaliseSet InsertOne(NormaliseSet domainObject)
        {
            repository.Add(domainObject);
            return domainObject;

        }

        /// <summary>
        /// Adds the items in list order and returns a new list holding the same references.
        /// </summary>
        public List<NormaliseSet> InsertMany(List<NormaliseSet> domainObject)
        {
            List<NormaliseSet> result = new List<NormaliseSet>();
            foreach (NormaliseSet normaliseSet in domainObject)
            {
                repository.Add(normaliseSet);
                result.Add(normaliseSet);

            }
            return result;
        }



        public void UpdateOne(NormaliseSet domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<NormaliseSet> domainObject)
        {
            foreach (NormaliseSet normaliseSet in domainObject)
                repository.Save(normaliseSet);

        }
        /// <summary>
        /// Only NormaliseSetID is passed to the repository for removal.
        /// </summary>
        public void DeleteOne(NormaliseSet domainObject)
        {
            repository.Remove(domainObject.NormaliseSetID);
        }
        public void DeleteMany(List<NormaliseSet> domainObject)
        {
            foreach (NormaliseSet normaliseSet in domainObject)
                repository.Remove(normaliseSet.NormaliseSetID);
        }
        public List<NormaliseSet> Search(WCFSearchParameter domainObject)
        {
            // The cast accepts a boxed bool or null, so a missing flag becomes null. Any other
            // object type in slot 0 throws InvalidCastException.
            Boolean? IsEnabled = (bool?)domainObject.SearchObjects[0];

            Int32? NormaliseSetID = domainObject.SearchInts[0];
            Int32? NormaliseSetNameSearchOp = domainObject.SearchInts[1];
            Int32? ClientIDSearch = domainObject.SearchInts[2];
            Int32? SubClientIDSearch = domainObject.SearchInts[3];
            Int32? NormaliseSetPrioritySearchOp = domainObject.SearchInts[4];
            Int32? TestID = domainObject.SearchInts[5];

            String NormaliseSetName = domainObject.SearchStrings[0];
            String NormaliseSetCode = domainObject.SearchStrings[1];

            // SearchInts[3] is combined with SearchStrings[0] through SearchHelper.StringOp, and
            // SearchStrings[1] is passed as the code. The other five ints go through unchanged.
            return repository.GetNormaliseSetSearch(IsEnabled, NormaliseSetID, NormaliseSetNameSearchOp, ClientIDSearch, SearchHelper.StringOp(SubClientIDSearch, NormaliseSetName), NormaliseSetPrioritySearchOp, TestID, NormaliseSetCode );
        }
    }
}
