/*
 * Exposes CustomFunction records through a single repository shared by the whole class, with the
 * same get, insert, update, delete and search shape as the other controllers. Bulk methods loop
 * and call the single-item repository method for each element. Search maps fixed positions of a
 * WCFSearchParameter onto the repository's search arguments, folding some int and string pairs
 * together through SearchHelper.StringOp first.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CustomFunctionDataController : IDALDataController<CustomFunction>
    {
        /// <summary>
        /// Static, so all instances share this repository, built once with a fixed name string.
        /// </summary>
        private static CustomFunctionRepository repository = new CustomFunctionRepository("Oblavan");

        public CustomFunction GetOne(int iD)
        {
            return repository.GetCustomFunctionByCustomFunctionID(iD);
        }

        /// <summary>
        /// One lookup per ID in input order; a repeated ID yields a repeated lookup. A null list
        /// throws, an empty list returns an empty list.
        /// </summary>
        public List<CustomFunction> GetMany(List<int> iD)
        {
            if (iD == null) throw new System.Exception("You must supply an id for CustomFunction.GetMany.");

            List<CustomFunction> retList = new List<CustomFunction>();

            foreach (int customFunctionID in iD)
            {
                retList.Add(repository.GetCustomFunctionByCustomFunctionID(customFunctionID));
            }

            return retList;
        }

        public List<CustomFunction> GetAll()
        {
            return repository.GetAllFromCustomFunction();
        }

        /// <summary>
        /// The returned object is the same instance that was passed to Add.
        /// </summary>
        public CustomFunction InsertOne(CustomFunction domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// No rollback: if Add fails on a later item, earlier items remain added and the method
        /// returns nothing.
        /// </summary>
        public List<CustomFunction> InsertMany(List<CustomFunction> domainObject)
        {
            List<CustomFunction> retList = new List<CustomFunction>();

            foreach (CustomFunction customFunction in domainObject)
            {
                repository.Add(customFunction);
                retList.Add(customFunction);
            }

            return retList;
        }

        public void UpdateOne(CustomFunction domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<CustomFunction> domainObject)
        {
            foreach (CustomFunction customFunction in domainObject)
            {
                repository.Save(customFunction);
            }
        }

        /// <summary>
        /// Deletion uses only CustomFunctionID.
        /// </summary>
        public void DeleteOne(CustomFunction domainObject)
        {
            repository.Remove(domainObject.CustomFunctionID);
        }

        public void DeleteMany(List<CustomFunction> domainObject)
        {
            foreach (CustomFunction customFunction in domainObject)
            {
                repository.Remove(customFunction.CustomFunctionID);

            }
        }

        public List<CustomFunction> Search(WCFSearchParameter domainObject)
        {
            // Needs at least six SearchInts and four SearchStrings, otherwise indexing throws
            // IndexOutOfRangeException.
            int? iItemID = domainObject.SearchInts[0];
            int? iSearchItem = domainObject.SearchInts[1];
            int? iItemSearch = domainObject.SearchInts[2];
            int? iUserID = domainObject.SearchInts[3];
            int? iSearchUser = domainObject.SearchInts[4];
            int? iRoleSearch = domainObject.SearchInts[5];
            string sItem = domainObject.SearchStrings[0];
            string itemItemName = domainObject.SearchStrings[1];
            string userUserName = domainObject.SearchStrings[2];
            string roleDescRpt = domainObject.SearchStrings[3];

            // Argument pairing as written: SearchInts[1] with SearchStrings[0], SearchInts[2] with
            // SearchStrings[1], and SearchInts[3] with SearchStrings[2] go through StringOp;
            // SearchInts[0], SearchInts[4], SearchInts[5] and SearchStrings[3] pass straight
            // through.
            return repository.GetCustomFunctionSearch(iItemID, SearchHelper.StringOp(iSearchItem, sItem), SearchHelper.StringOp(iItemSearch, itemItemName), SearchHelper.StringOp(iUserID, userUserName), iSearchUser, iRoleSearch, roleDescRpt);
        }

    }
}
