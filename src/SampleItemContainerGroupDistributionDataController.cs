/*
 * Gives SampleItemContainerGroupDistribution records single and batch access through a static
 * SampleItemContainerGroupDistributionRepository. GetOne refuses an id of 0 and GetMany refuses a
 * null list before any repository work. The other methods pass straight through, one repository
 * call per item. Search forwards the first two search integers directly, without building local
 * variables.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleItemContainerGroupDistributionDataController : IDALDataController<SampleItemContainerGroupDistribution>
    {
        /// <summary>
        /// Static, so one repository, created with "Oblavan", serves every controller instance for
        /// the life of the type.
        /// </summary>
        private static SampleItemContainerGroupDistributionRepository repository = new SampleItemContainerGroupDistributionRepository("Oblavan");

        /// <summary>
        /// Only 0 is rejected; a negative id is still looked up.
        /// </summary>
        public SampleItemContainerGroupDistribution GetOne(Int32 iD)
        {
            if (iD == 0)
            {
                throw new Exception("You must supply an id for SampleItemContainerGroupDistribution.GetOne.");
            }

            return repository.GetSampleItemContainerGroupDistributionBySampleItemContainerGroupDistributionId(iD);
        }

        /// <summary>
        /// Returns the entities in the order of the ids, one repository call each, so [3, 3] yields
        /// two entries for id 3.
        /// </summary>
        public List<SampleItemContainerGroupDistribution> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SampleItemContainerGroupDistribution.GetMany.");
            }

            var returnData = new List<SampleItemContainerGroupDistribution>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetSampleItemContainerGroupDistributionBySampleItemContainerGroupDistributionId(item));
            }

            return returnData;
        }

        public List<SampleItemContainerGroupDistribution> GetAll()
        {
            return repository.GetAllFromSampleItemContainerGroupDistribution();
        }

        public SampleItemContainerGroupDistribution InsertOne(SampleItemContainerGroupDistribution domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Each element is added and then collected, so the returned list mirrors the input order.
        /// </summary>
        public List<SampleItemContainerGroupDistribution> InsertMany(List<SampleItemContainerGroupDistribution> domainObject)
        {
            var returnData = new List<SampleItemContainerGroupDistribution>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(SampleItemContainerGroupDistribution domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// No transaction is shown; each Save stands alone, and an exception stops the loop after
        /// the earlier saves.
        /// </summary>
        public void UpdateMany(List<SampleItemContainerGroupDistribution> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Deletes by SampleItemContainerGroupDistributionId alone; other properties are ignored.
        /// </summary>
        public void DeleteOne(SampleItemContainerGroupDistribution domainObject)
        {
            repository.Remove(domainObject.SampleItemContainerGroupDistributionId);
        }

        public void DeleteMany(List<SampleItemContainerGroupDistribution> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.SampleItemContainerGroupDistributionId);
            }
        }

        /// <summary>
        /// SearchInts must hold at least two entries, or the index access throws; both values pass
        /// in their original order.
        /// </summary>
        public List<SampleItemContainerGroupDistribution> Search(WCFSearchParameter domainObject)
        {
            return repository.GetSampleItemContainerGroupDistributionSearch(domainObject.SearchInts[0], domainObject.SearchInts[1]);
        }
    }
}
