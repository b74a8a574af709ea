/*
 * Handles SampleItemContainerGroupDistribution records through inherited members. The ID column
 * name is SampleItemContainerGroupDistributionId, spelled with a lowercase d, and there is no XML
 * method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleItemContainerGroupDistributionRepository : Repository<SampleItemContainerGroupDistribution>
    {
        public SampleItemContainerGroupDistributionRepository(string databaseName) : base(databaseName, "SampleItemContainerGroupDistributionId")
        {
        }

        public List<SampleItemContainerGroupDistribution> GetAllFromSampleItemContainerGroupDistribution()
        {
            return GetAll();
        }

        public SampleItemContainerGroupDistribution GetSampleItemContainerGroupDistributionBySampleItemContainerGroupDistributionId(int sampleItemContainerGroupDistributionId)
        {
            // The int ID goes to GetOne unchanged.
            return GetOne(sampleItemContainerGroupDistributionId);
        }

        /// <summary>
        /// arg0, arg1 name no column of SampleItemContainerGroupDistribution, so they filter nothing.
        /// </summary>
        public List<SampleItemContainerGroupDistribution> GetSampleItemContainerGroupDistributionSearch(int? arg0, int? arg1)
        {
            // Only two arguments go to Search, as properties named arg0 and arg1, nulls included.
            return Search(new { arg0, arg1 });
        }
    }
}
