/*
 * Exposes ProcessStepType persistence through the IDALDataController interface by delegating every
 * call to a static ProcessStepTypeRepository. List variants loop and call the single-item
 * repository method for each element. Search builds its arguments from fixed slots of a
 * WCFSearchParameter, with one slot pair combined by SearchHelper.StringOp.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ProcessStepTypeDataController : IDALDataController<ProcessStepType>
    {
        private static ProcessStepTypeRepository repository = new ProcessStepTypeRepository("Oblavan");

        public ProcessStepType GetOne(Int32 iD)
        {
            // The id is not validated here; for example, GetOne(0) still queries the repository.
            return repository.GetProcessStepTypeByProcessStepTypeID(iD);
        }

        /// <summary>
        /// A null list throws before any lookup, and an empty list returns an empty result.
        /// </summary>
        public List<ProcessStepType> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for ProcessStepType.GetMany.");
            }

            List<ProcessStepType> returnData = new List<ProcessStepType>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetProcessStepTypeByProcessStepTypeID(item));
            }

            return returnData;
        }

        public List<ProcessStepType> GetAll()
        {
            return repository.GetAllFromProcessStepType();
        }

        public ProcessStepType InsertOne(ProcessStepType domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Items are added one at a time, so a failure midway leaves the earlier items added and
        /// returns nothing.
        /// </summary>
        public List<ProcessStepType> InsertMany(List<ProcessStepType> domainObject)
        {
            List<ProcessStepType> returnData = new List<ProcessStepType>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(ProcessStepType domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Each element gets its own Save call, in list order.
        /// </summary>
        public void UpdateMany(List<ProcessStepType> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(ProcessStepType domainObject)
        {
            // Only ProcessStepTypeID is taken from the object.
            repository.Remove(domainObject.ProcessStepTypeID);
        }

        public void DeleteMany(List<ProcessStepType> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.ProcessStepTypeID);
            }
        }

        /// <summary>
        /// Needs five SearchInts and two SearchStrings, or the indexing throws.
        /// </summary>
        public List<ProcessStepType> Search(WCFSearchParameter domainObject)
        {
            int? searchInt = domainObject.SearchInts[0];
            int? searchInt2 = domainObject.SearchInts[1];
            int? searchInt3 = domainObject.SearchInts[2];
            int? searchInt4 = domainObject.SearchInts[3];
            int? searchInt5 = domainObject.SearchInts[4];
            string searchString = domainObject.SearchStrings[0];
            string searchStringOp = domainObject.SearchStrings[1];

            // StringOp merges SearchInts[2] with the second string into the third argument; the
            // search text is passed last, on its own.
            return repository.GetProcessStepTypeSearch(searchInt,
                searchInt2, SearchHelper.StringOp(searchInt3, searchStringOp), searchInt4, searchInt5, searchString);
        }
    }
}
