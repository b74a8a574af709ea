/*
 * Passes TestPrepDelay gets, inserts, saves and deletes to a static TestPrepDelayRepository, one
 * repository call per item. GetOne rejects id 0 and GetMany rejects a null list before querying.
 * The list methods are loops over the single-item repository calls, so they stop at the first
 * exception after processing the earlier elements.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public partial class TestPrepDelayDataController : IDALDataController<TestPrepDelay>
    {
        /// <summary>
        /// Shared across all instances because it is static, and created once with "Oblavan".
        /// </summary>
        private static TestPrepDelayRepository repository = new TestPrepDelayRepository("Oblavan");

        /// <summary>
        /// Only the default value 0 is refused; negative ids still reach the repository.
        /// </summary>
        public TestPrepDelay GetOne(Int32 iD)
        {

            if (iD == 0)
            {
                throw new Exception("You must supply an id for TestPrepDelay.GetOne.");
            }

            return repository.GetTestPrepDelayByTestPrepDelayID(iD);

        }

        /// <summary>
        /// Keeps the input order and repeats, making one repository call per id.
        /// </summary>
        public List<TestPrepDelay> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for TestPrepDelay.GetMany.");
            }

            var returnData = new List<TestPrepDelay>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetTestPrepDelayByTestPrepDelayID(item));
            }

            return returnData;


        }

        public List<TestPrepDelay> GetAll()
        {
            return repository.GetAllFromTestPrepDelay();
        }

        public TestPrepDelay InsertOne(TestPrepDelay domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Returns the caller's own instances in input order, each added before the next.
        /// </summary>
        public List<TestPrepDelay> InsertMany(List<TestPrepDelay> domainObject)
        {
            var returnData = new List<TestPrepDelay>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(TestPrepDelay domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<TestPrepDelay> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only TestPrepDelayID is read from the object.
        /// </summary>
        public void DeleteOne(TestPrepDelay domainObject)
        {
            repository.Remove(domainObject.TestPrepDelayID);

        }

        public void DeleteMany(List<TestPrepDelay> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.TestPrepDelayID);
            }
        }
    }
}
