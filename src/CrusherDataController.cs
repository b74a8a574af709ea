/*
 * Exposes Crusher records through a single repository shared by the whole class, forwarding get,
 * insert, update, delete and search calls to it. The list versions loop over their input and make
 * one repository call per item. Search unpacks positional values from a WCFSearchParameter into
 * the repository's typed search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CrusherDataController : IDALDataController<Crusher>
    {
        /// <summary>
        /// Static, so every controller instance uses this one repository, created once for the
        /// class with a fixed name string.
        /// </summary>
        private static CrusherRepository repository = new CrusherRepository("Oblavan");

        public Crusher GetOne(int iD)
        {
            return repository.GetCrusherByCrusherID(iD);
        }

        /// <summary>
        /// Makes one repository lookup per ID, in input order, so the result matches the input in
        /// length and order and a repeated ID is looked up twice. A null list throws and an empty
        /// list returns an empty list.
        /// </summary>
        public List<Crusher> GetMany(List<int> iD)
        {
            if (iD == null) throw new System.Exception("You must supply an id for Crusher.GetMany.");

            List<Crusher> retList = new List<Crusher>();

            foreach (int crusherID in iD)
            {
                retList.Add(repository.GetCrusherByCrusherID(crusherID));
            }

            return retList;
        }

        public List<Crusher> GetAll()
        {
            return repository.GetAllFromCrusher();
        }

        /// <summary>
        /// Returns the caller's own instance after Add, not a re-read copy.
        /// </summary>
        public Crusher InsertOne(Crusher domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Items are added one at a time with no rollback here, so if Add throws partway the
        /// earlier items stay added and nothing is returned.
        /// </summary>
        public List<Crusher> InsertMany(List<Crusher> domainObject)
        {
            List<Crusher> retList = new List<Crusher>();

            foreach (Crusher crusher in domainObject)
            {
                repository.Add(crusher);
                retList.Add(crusher);
            }

            return retList;
        }

        public void UpdateOne(Crusher domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Crusher> domainObject)
        {
            foreach (Crusher crusher in domainObject)
            {
                repository.Save(crusher);
            }
        }

        /// <summary>
        /// Only CrusherID is used; the rest of the object is ignored.
        /// </summary>
        public void DeleteOne(Crusher domainObject)
        {
            repository.Remove(domainObject.CrusherID);
        }

        public void DeleteMany(List<Crusher> domainObject)
        {
            foreach (Crusher crusher in domainObject)
            {
                repository.Remove(crusher.CrusherID);

            }
        }

        public List<Crusher> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool, or the cast throws; shorter arrays
            // than the indexes read below throw IndexOutOfRangeException.
            bool? active = (bool?)domainObject.SearchObjects[0];

            int? iIsleID = domainObject.SearchInts[0];
            int? iSearchIsle = domainObject.SearchInts[1];
            int? isleSearchString = domainObject.SearchInts[2];
            int? iCrusherID = domainObject.SearchInts[3];
            int? iCrusherSearch = domainObject.SearchInts[4];
            string sIsle = domainObject.SearchStrings[0];
            string isleDescRpt = domainObject.SearchStrings[1];
            string crusherDescRpt = domainObject.SearchStrings[2];

            // Only the two isle text filters go through SearchHelper.StringOp with their operator
            // ints; iCrusherSearch and crusherDescRpt are passed as they are.
            return repository.GetCrusherSearch(active, iIsleID, SearchHelper.StringOp(iSearchIsle, sIsle), SearchHelper.StringOp(isleSearchString, isleDescRpt), iCrusherID, iCrusherSearch, crusherDescRpt);
        }

    }
}
