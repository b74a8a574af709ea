/*
 * Checks that AddressDataController writes and removes links between addresses and phone/email
 * entries. The links are read back through a separate AddressToPhoneEmailDataController and
 * compared as "address:phoneEmail" strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class AddressDataControllerTests
    {
        private readonly AddressDataController addresses = new AddressDataController();
        private readonly AddressToPhoneEmailDataController links = new AddressToPhoneEmailDataController();

        /// <summary>
        /// xUnit creates a new instance for each test, so Database.Fresh runs before every test,
        /// and the keys asserted below count from 1 on that basis.
        /// </summary>
        public AddressDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void MapPhoneEmailToAddressStoresTheLinkUnderANewKey()
        {
            // Two mappings are expected under keys 1 and 2, in call order.
            addresses.MapPhoneEmailToAddress(3, 7);
            addresses.MapPhoneEmailToAddress(3, 8);

            Assert.Equal(new[] { "3:7", "3:8" }, links.GetAll().Select(l => l.AddressID + ":" + l.PhoneEmailID));
            Assert.Equal(new[] { 1, 2 }, links.GetAll().Select(l => l.AddressToPhoneEmailID));
        }

        [Fact]
        public void RemovePhoneEmailToAddressRemovesOnlyThatPair()
        {
            addresses.MapPhoneEmailToAddress(3, 7);
            addresses.MapPhoneEmailToAddress(3, 8);
            addresses.MapPhoneEmailToAddress(4, 7);

            // Removing (3, 7) must keep (3, 8) and (4, 7), so both halves of the pair are matched.
            addresses.RemovePhoneEmailToAddress(3, 7);

            Assert.Equal(new[] { "3:8", "4:7" }, links.GetAll().Select(l => l.AddressID + ":" + l.PhoneEmailID));
        }

        [Fact]
        public void MappingAStoredPairAgainKeepsItOnce()
        {
            addresses.MapPhoneEmailToAddress(3, 7);
            // The repeat call must add nothing, and a direct InsertOne of the same pair is
            // expected to throw InvalidOperationException.
            addresses.MapPhoneEmailToAddress(3, 7);

            Assert.Single(links.GetAll());
            Assert.Throws<InvalidOperationException>(() => links.InsertOne(new AddressToPhoneEmail { AddressID = 3, PhoneEmailID = 7 }));
        }
    }
}
