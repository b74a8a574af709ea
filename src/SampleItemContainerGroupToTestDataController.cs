/*
 * Serves SampleItemContainerGroupToTest records through a static repository, making one repository
 * call per item for gets, adds, saves and removes. GetOne refuses an id of 0 and GetMany a null
 * list. Search filters on a single value taken from the first slot of the search integers.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleItemContainerGroupToTestDataController : IDALDataController<SampleItemContainerGroupToTest>
    {
        /// <summary>
        /// Static, so every instance of this controller shares the one repository built with the
        /// "Oblavan" argument.
        /// </summary>
        private static SampleItemContainerGroupToTestRepository repository = new SampleItemContainerGroupToTestRepository("Oblavan");

        /// <summary>
        /// The zero check catches the default int value; negative ids are not screened and reach
        /// the repository.
        /// </summary>
        public SampleItemContainerGroupToTest GetOne(Int32 iD)
        {
            if (iD == 0)
            {
                throw new Exception("You must supply an id for SampleItemContainerGroupToTest.GetOne.");
            }

            return repository.GetSampleItemContainerGroupToTestBySampleItemContainerGroupToTestId(iD);
        }

        /// <summary>
        /// Null is rejected, while an empty list gives an empty result without touching the
        /// repository.
        /// </summary>
        public List<SampleItemContainerGroupToTest> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SampleItemContainerGroupToTest.GetMany.");
            }

            var returnData = new List<SampleItemContainerGroupToTest>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetSampleItemContainerGroupToTestBySampleItemContainerGroupToTestId(item));
            }

            return returnData;
        }

        public List<SampleItemContainerGroupToTest> GetAll()
        {
            return repository.GetAllFromSampleItemContainerGroupToTest();
        }

        /// <summary>
        /// The caller gets back its own instance after Add, not a fresh copy from the store.
        /// </summary>
        public SampleItemContainerGroupToTest InsertOne(SampleItemContainerGroupToTest domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Items are added in input order; if one Add throws, the earlier items stay added and the
        /// method returns nothing.
        /// </summary>
        public List<SampleItemContainerGroupToTest> InsertMany(List<SampleItemContainerGroupToTest> domainObject)
        {
            var returnData = new List<SampleItemContainerGroupToTest>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(SampleItemContainerGroupToTest domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SampleItemContainerGroupToTest> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only SampleItemContainerGroupToTestId is read from the object.
        /// </summary>
        public void DeleteOne(SampleItemContainerGroupToTest domainObject)
        {
            repository.Remove(domainObject.SampleItemContainerGroupToTestId);
        }

        /// <summary>
        /// Deletes one id at a time, so a failure on one element leaves the earlier deletes in
        /// place.
        /// </summary>
        public void DeleteMany(List<SampleItemContainerGroupToTest> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.SampleItemContainerGroupToTestId);
            }
        }

        /// <summary>
        /// Only SearchInts[0] is read, so SearchInts needs one entry, and the rest of the
        /// WCFSearchParameter is ignored.
        /// </summary>
        public List<SampleItemContainerGroupToTest> Search(WCFSearchParameter domainObject)
        {
            int? searchGroupId = domainObject.SearchInts[0];

            return repository.GetSampleItemContainerGroupToTestSearch(searchGroupId);
        }
    }
}
