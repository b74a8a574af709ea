/*
 * Wraps the SamplePrepSize repository in the int-keyed data-controller contract, with every call
 * forwarded to a static repository built once in the static constructor. It adds a lookup of
 * records by a long job id. Search is the only controller in these files that reads SearchBigInts
 * as well as ints and strings. Batch inserts, updates and deletes call the single-item repository
 * method once per element in order.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business-layer controller for SamplePrepSize records, backed by one shared repository bound
    /// to "Oblavan".
    /// </summary>
    public class SamplePrepSizeDataController : IDALDataController<SamplePrepSize>
    {
        static SamplePrepSizeRepository repository;
        static SamplePrepSizeDataController()
        {
            repository = new SamplePrepSizeRepository("Oblavan");
        }

        #region IDALDataController Members

        public SamplePrepSize GetOne(int iD)
        {
            return repository.GetSamplePrepSizeBySamplePrepSizeID(iD);
        }

        public List<SamplePrepSize> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new System.Exception("You must supply an id for SamplePrepSize.GetOne.");
            }
            return new List<SamplePrepSize>();
        }
        #endregion

        /// <summary>
        /// Takes a long job id, unlike the int record id of GetOne, and returns the matching rows
        /// as a list.
        /// </summary>
        public List<SamplePrepSize> GetSamplePrepSizeByJobID(long jobID)
        {
            return repository.GetSamplePrepSizeByJobID(jobID);
        }

        public List<SamplePrepSize> GetAll()
        {
            return repository.GetAllFromSamplePrepSize();
        }

        public SamplePrepSize InsertOne(SamplePrepSize domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns a new list with the same references in input order; a null list throws at the
        /// foreach.
        /// </summary>
        public List<SamplePrepSize> InsertMany(List<SamplePrepSize> domainObject)
        {
            List<SamplePrepSize> myList = new List<SamplePrepSize>();
            foreach (SamplePrepSize myObj in domainObject)
            {
                repository.Add(myObj);
                myList.Add(myObj);
            }
            return myList;
        }

        public void UpdateOne(SamplePrepSize domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SamplePrepSize> domainObject)
        {
            foreach (SamplePrepSize myObj in domainObject)
            {
                repository.Save(myObj);
            }
        }

        public void DeleteOne(SamplePrepSize domainObject)
        {
            repository.Remove(domainObject.SamplePrepSizeID);
        }

        /// <summary>
        /// Removes by SamplePrepSizeID only; an exception stops the loop after the earlier
        /// removals.
        /// </summary>
        public void DeleteMany(List<SamplePrepSize> domainObject)
        {
            foreach (SamplePrepSize myObj in domainObject)
            {
                repository.Remove(myObj.SamplePrepSizeID);
            }
        }

        public List<SamplePrepSize> Search(WCFSearchParameter domainObject)
        {
            // Reads two SearchBigInts, two SearchInts and one SearchString by fixed index and
            // passes them in that same order; shorter arrays throw an index error.
            long? mbi1 = domainObject.SearchBigInts[0];
            long? mbi2 = domainObject.SearchBigInts[1];
            int? mi1 = domainObject.SearchInts[0];
            int? mi2 = domainObject.SearchInts[1];
            string ms1 = domainObject.SearchStrings[0];
            return repository.GetSamplePrepSizeSearch(mbi1, mbi2, mi1, mi2, ms1);
        }
    }
}
