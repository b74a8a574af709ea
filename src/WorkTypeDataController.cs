/*
 * Implements the int-keyed data controller contract for WorkType by forwarding each call to a
 * single WorkTypeRepository that all instances share. The static constructor builds that
 * repository from the transaction database name. The batch methods loop over their input and call
 * the single-item repository method once per element. Search reads values by position from a
 * search parameter and passes them on to the repository's search method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkTypeDataController : IDALDataController<BusinessEntities.WorkType>
    {
        /// <summary>
        /// Static, so every controller instance uses this one repository, which is assigned once
        /// before first use.
        /// </summary>
        private static WorkTypeRepository repository;

        static WorkTypeDataController()
        {
            repository = new WorkTypeRepository(ControllerConstants.TransactionDBName);
        }

        public BusinessEntities.WorkType GetOne(int iD)
        {
            return repository.GetWorkTypeByWorkTypeID(iD);
        }
        public List<BusinessEntities.WorkType> GetMany(List<int> iD)
        {
            // Only a null list is rejected; an empty list returns an empty result.
            if (iD == null)
                throw new System.Exception("You must supply an id for WorkType.GetMany.");

            List<BusinessEntities.WorkType> retVal = new List<BusinessEntities.WorkType>();
            // Results keep the input order, with one repository lookup per ID, so a duplicate ID
            // yields a duplicate entry.
            foreach (int i in iD)
            {
                retVal.Add(repository.GetWorkTypeByWorkTypeID(i));
            }
            return retVal;
        }
        public List<BusinessEntities.WorkType> GetAll()
        {
            return repository.GetAllFromWorkType();
        }
        public BusinessEntities.WorkType InsertOne(BusinessEntities.WorkType domainObject)
        {
            repository.Add(domainObject);
            // The caller's own object is returned after it has been passed to Add.
            return domainObject;
        }
        public List<BusinessEntities.WorkType> InsertMany(List<BusinessEntities.WorkType> domainObject)
        {
            List<BusinessEntities.WorkType> retVal = new List<BusinessEntities.WorkType>();

            // Entities go to Add one at a time, so if one fails, the earlier ones have already
            // been passed to the repository.
            foreach (BusinessEntities.WorkType entity in domainObject)
            {
                repository.Add(entity);
                retVal.Add(entity);
            }
            return retVal;
        }
        public void UpdateOne(BusinessEntities.WorkType domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<BusinessEntities.WorkType> domainObject)
        {
            foreach (BusinessEntities.WorkType entity in domainObject)
            {
                repository.Save(entity);
            }
        }
        public void DeleteOne(BusinessEntities.WorkType domainObject)
        {
            // Only the key is passed, so deletion goes by WorkTypeID, and a null object throws
            // before the repository is reached.
            repository.Remove(domainObject.WorkTypeID);
        }
        public void DeleteMany(List<BusinessEntities.WorkType> domainObject)
        {
            foreach (BusinessEntities.WorkType entity in domainObject)
            {
                repository.Remove(entity.WorkTypeID);
            }
        }
        public List<BusinessEntities.WorkType> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // SearchInts and SearchStrings are read by fixed position, so callers must supply at
            // least seven ints and three strings in this order, or indexing throws.
            int? workTypeId = domainObject.SearchInts[0];
            int? workTypeIdOp = domainObject.SearchInts[1];
            // The explicit cast keeps null as null and narrows any value to short.
            short? seriesAllocatedAmount = (short?)domainObject.SearchInts[2];
            int? subSeriesAllocatedAmount = domainObject.SearchInts[3];
            int? subSeriesAllocatedAmountOp = domainObject.SearchInts[4];
            int? subSeriesAllocatedAmountVar = domainObject.SearchInts[5];
            int? subSeriesAllocatedAmountVarOp = domainObject.SearchInts[6];
            string baseOfDateStamp = domainObject.SearchStrings[0];
            string baseOfDateStampOp = domainObject.SearchStrings[1];
            string type = domainObject.SearchStrings[2];

            // Arguments go to GetWorkTypeSearch by position, so this order must match its
            // parameter list; two pairs of values are each first combined through
            // SearchHelper.StringOp.
            return repository.GetWorkTypeSearch(workTypeId,
                SearchHelper.StringOp(subSeriesAllocatedAmount, baseOfDateStamp),
                SearchHelper.StringOp(subSeriesAllocatedAmountOp, baseOfDateStampOp),
                workTypeIdOp,
                seriesAllocatedAmount,
                subSeriesAllocatedAmountVar,
                subSeriesAllocatedAmountVarOp,
                type);
        }
    }
}
