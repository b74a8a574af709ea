/*
 * Stores two client configurations and checks them through Search, which returns both for an empty
 * search. After one is deleted, only the other should remain.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    /// <summary>
    /// Its GetOne, GetMany and GetAll read nothing on purpose, so the stored records are seen
    /// through Search.
    /// </summary>
    public class ClientConfigurationDataControllerTests
    {
        public ClientConfigurationDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void RecordsAreStoredFoundBySearchAndDeletedWhileReadsGiveNothing()
        {
            var configurations = new ClientConfigurationDataController();
            var saved = configurations.InsertMany(new List<ClientConfiguration> { new ClientConfiguration(), new ClientConfiguration() });

            Assert.Equal(2, configurations.Search(Records.EmptySearch()).Count);
            // GetOne still returns an object, but its key is 0 rather than the stored key, and
            // GetAll returns an empty list.
            Assert.Equal(0, configurations.GetOne(saved[0].ClientConfigurationID).ClientConfigurationID);
            Assert.Empty(configurations.GetAll());

            configurations.DeleteOne(saved[0]);
            // Assert.Single checks that exactly one record is left and returns it for the key
            // comparison.
            Assert.Equal(saved[1].ClientConfigurationID, Assert.Single(configurations.Search(Records.EmptySearch())).ClientConfigurationID);
        }
    }
}
