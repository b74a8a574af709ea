/*
 * Handles SampleItemContainerGroupToTest records through inherited members, with
 * SampleItemContainerGroupToTestId as the ID column name. There is no XML method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleItemContainerGroupToTestRepository : Repository<SampleItemContainerGroupToTest>
    {
        public SampleItemContainerGroupToTestRepository(string databaseName) : base(databaseName, "SampleItemContainerGroupToTestId")
        {
        }

        public List<SampleItemContainerGroupToTest> GetAllFromSampleItemContainerGroupToTest()
        {
            return GetAll();
        }

        public SampleItemContainerGroupToTest GetSampleItemContainerGroupToTestBySampleItemContainerGroupToTestId(int sampleItemContainerGroupToTestId)
        {
            // The int ID goes to GetOne unchanged.
            return GetOne(sampleItemContainerGroupToTestId);
        }

        /// <summary>
        /// searchGroupId name no column of SampleItemContainerGroupToTest, so they filter nothing.
        /// </summary>
        public List<SampleItemContainerGroupToTest> GetSampleItemContainerGroupToTestSearch(int? searchGroupId)
        {
            // The single argument goes to Search as a property named searchGroupId. A null
            // argument is sent as a null property.
            return Search(new { searchGroupId });
        }
    }
}
