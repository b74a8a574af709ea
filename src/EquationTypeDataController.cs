/*
 * Maps EquationType operations onto a static EquationTypeRepository, one repository call per item.
 * GetMany rejects a null list up front. Search unpacks fixed positions of a WCFSearchParameter
 * into typed arguments and merges one number with an operator string through SearchHelper.StringOp
 * before calling the repository.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class EquationTypeDataController : IDALDataController<EquationType>
    {
        private static EquationTypeRepository repository = new EquationTypeRepository("Oblavan");

        public EquationType GetOne(Int32 iD)
        {
            // No zero or range check is made here; whatever the repository returns for an unknown
            // id is passed back unchanged.
            return repository.GetEquationTypeByEquationTypeID(iD);
        }

        public List<EquationType> GetMany(List<Int32> iD)
        {
            // A null list is rejected with a plain Exception, while an empty list passes and
            // yields an empty result without any repository call.
            if (iD == null)
            {
                throw new Exception("You must supply an id for EquationType.GetMany.");
            }

            var returnData = new List<EquationType>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetEquationTypeByEquationTypeID(item));
            }

            return returnData;
        }

        public List<EquationType> GetAll()
        {
            return repository.GetAllFromEquationType();
        }

        public EquationType InsertOne(EquationType domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Each element is added before it is copied into the returned list, so if Add throws, the
        /// earlier elements stay added and nothing is returned.
        /// </summary>
        public List<EquationType> InsertMany(List<EquationType> domainObject)
        {
            var returnData = new List<EquationType>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(EquationType domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<EquationType> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(EquationType domainObject)
        {
            repository.Remove(domainObject.EquationTypeID);

        }

        public void DeleteMany(List<EquationType> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.EquationTypeID);
            }
        }

        /// <summary>
        /// Needs at least four SearchInts, one SearchObjects entry and two SearchStrings, or the
        /// indexing throws.
        /// </summary>
        public List<EquationType> Search(WCFSearchParameter domainObject)
        {
            int? searchInt = domainObject.SearchInts[0];
            int? searchInt2 = domainObject.SearchInts[1];
            int? searchInt3 = domainObject.SearchInts[2];
            int? searchInt4 = domainObject.SearchInts[3];
            // This is an unboxing cast: a null entry gives null, while a boxed value of any type
            // other than bool throws InvalidCastException.
            bool? searchBool = (bool?)domainObject.SearchObjects[0];
            string searchString = domainObject.SearchStrings[0];
            string searchStringOp = domainObject.SearchStrings[1];

            // SearchInts[1] and the second string are combined by StringOp into the third
            // argument; the boolean goes first and the search text last.
            return repository.GetEquationTypeSearch(searchBool, searchInt,
                SearchHelper.StringOp(searchInt2, searchStringOp), searchInt3, searchInt4, searchString);
        }
    }
}
