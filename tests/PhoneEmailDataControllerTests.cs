/*
 * Checks that the phone and email search applies a name pattern, the active flag and the location
 * together. The search reads each of these filters from a fixed slot of the search parameter.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PhoneEmailDataControllerTests
    {
        public PhoneEmailDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void PhoneEmailSearchMatchesNamePatternActiveAndLocation()
        {
            var phoneEmails = new PhoneEmailDataController();
            phoneEmails.InsertMany(new List<PhoneEmail>
            {
                new PhoneEmail { PhoneEmailName = "lab@x.com", Active = true, LocationID = 1 },
                new PhoneEmail { PhoneEmailName = "desk@x.com", Active = true, LocationID = 1 },
                new PhoneEmail { PhoneEmailName = "lab@y.com", Active = false, LocationID = 1 },
                new PhoneEmail { PhoneEmailName = "lab@z.com", Active = true, LocationID = 2 }
            });
            var search = Records.EmptySearch();
            // Slot 0 of SearchObjects carries the active filter.
            search.SearchObjects[0] = true;
            // SearchInts[2] holds the match mode for the name given in SearchStrings[0], and
            // SearchInts[6] holds the location.
            search.SearchInts[2] = (int)WCFSearchParameter.Opcodes.StartsWith;
            search.SearchStrings[0] = "lab";
            search.SearchInts[6] = 1;

            // desk fails the prefix, lab@y is inactive and lab@z is at location 2, which leaves a
            // single match.
            Assert.Equal(new[] { "lab@x.com" }, phoneEmails.PhoneEmailSearch(search).Select(p => p.PhoneEmailName));
        }
    }
}
