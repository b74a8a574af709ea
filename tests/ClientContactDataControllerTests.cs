/*
 * Tests the client contact controller's links to addresses and to phone/email entries, its id-list
 * search and its delete. Address links are read back as JSON through GenericJsonDataController,
 * and phone/email links through their own controller. The argument order differs:
 * MapClientContactToAddress takes the address first, while MapClientContactToPhoneEmail takes the
 * contact first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ClientContactDataControllerTests
    {
        private readonly ClientContactDataController contacts = new ClientContactDataController();
        private readonly ClientContactToPhoneEmailDataController phoneLinks = new ClientContactToPhoneEmailDataController();

        public ClientContactDataControllerTests()
        {
            Database.Fresh();
        }

        private static string AddressLinks()
        {
            // Sorting by both columns fixes the row order, so the JSON can be compared as one
            // exact string.
            return new GenericJsonDataController().GenericSearchByJson("SELECT AddressID, ClientContactID FROM ClientContactToAddress ORDER BY AddressID, ClientContactID");
        }

        [Fact]
        public void AddressLinksAreMadeAndRemovedByPairOrByContact()
        {
            contacts.MapClientContactToAddress(1, 5);
            contacts.MapClientContactToAddress(2, 5);
            contacts.MapClientContactToAddress(1, 6);

            // The pair of address 2 and contact 5 goes, while contact 5 keeps address 1 and
            // contact 6 is untouched.
            contacts.RemoveClientContactToAddress(2, 5);
            Assert.Equal("[{\"AddressID\":1,\"ClientContactID\":5},{\"AddressID\":1,\"ClientContactID\":6}]", AddressLinks());

            contacts.MapClientContactToAddress(3, 5);
            // The one-argument form takes a contact id and removes all of that contact's address
            // links: addresses 1 and 3 of contact 5 go, leaving contact 6.
            contacts.RemoveClientContactToAddress(5);
            Assert.Equal("[{\"AddressID\":1,\"ClientContactID\":6}]", AddressLinks());
        }

        [Fact]
        public void PhoneEmailLinksAreMadeAndRemovedByPairOrByContact()
        {
            contacts.MapClientContactToPhoneEmail(5, 1);
            contacts.MapClientContactToPhoneEmail(5, 2);
            contacts.MapClientContactToPhoneEmail(6, 1);

            contacts.RemoveClientContactToPhoneEmail(5, 2);
            Assert.Equal(new[] { "5:1", "6:1" }, phoneLinks.GetAll().Select(l => l.ClientContactID + ":" + l.PhoneEmailID));

            // Removing by contact 5 alone drops its remaining link to entry 1 and keeps contact
            // 6's link.
            contacts.RemoveClientContactToPhoneEmail(5);
            Assert.Equal(new[] { "6:1" }, phoneLinks.GetAll().Select(l => l.ClientContactID + ":" + l.PhoneEmailID));
        }

        [Fact]
        public void SearchMatchesAnyIdOfAList()
        {
            contacts.InsertMany(new[] { 1, 2, 3 }.Select(id => new ClientContact { ClientID = id }).ToList());
            var search = Records.EmptySearch();
            // SearchObjects gets one null slot, and slot 17 of the strings holds the client ids as
            // comma-separated text.
            search.SearchObjects = new object[] { null };

            // "1, 3" with a space still matches ClientIDs 1 and 3, and the empty string below
            // applies no filter, so all three come back.
            search.SearchStrings[17] = "1, 3";
            Assert.Equal(new int?[] { 1, 3 }, contacts.Search(search).Select(c => c.ClientID));

            search.SearchStrings[17] = "";
            Assert.Equal(3, contacts.Search(search).Count);
        }

        [Fact]
        public void DeleteOneRemovesTheContactWhateverItsPendingAction()
        {
            var saved = contacts.InsertMany(new List<ClientContact> { new ClientContact { FirstName = "Ann" }, new ClientContact { FirstName = "Bo" } });
            // ActionRequired is set to Delete to show that DeleteOne removes the record whatever
            // that field holds.
            saved[0].ActionRequired = "Delete";

            contacts.DeleteOne(saved[0]);

            Assert.Equal(new[] { "Bo" }, contacts.GetAll().Select(c => c.FirstName));
        }

        [Fact]
        public void MappingAStoredPairAgainKeepsItOnce()
        {
            contacts.MapClientContactToAddress(1, 5);
            // Repeating each map call must leave a single link in both tables.
            contacts.MapClientContactToAddress(1, 5);
            contacts.MapClientContactToPhoneEmail(5, 1);
            contacts.MapClientContactToPhoneEmail(5, 1);

            Assert.Equal("[{\"AddressID\":1,\"ClientContactID\":5}]", AddressLinks());
            Assert.Equal(new[] { "5:1" }, phoneLinks.GetAll().Select(l => l.ClientContactID + ":" + l.PhoneEmailID));
        }
    }
}
