/*
 * Tests name value set details. The first test finds details through their set's type; the second
 * matches an XML ID list against a field chosen by an enum. The constructor seeds two sets and
 * three details before each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class NameValueSetDetailDataControllerTests
    {
        private readonly NameValueSetDetailDataController details = new NameValueSetDetailDataController();

        public NameValueSetDetailDataControllerTests()
        {
            Database.Fresh();
            // Set 1 has type 7 and set 2 has type 8.
            new NameValueSetDataController().InsertMany(new List<NameValueSet> { new NameValueSet { NameKeyValueTypeID = 7 }, new NameValueSet { NameKeyValueTypeID = 8 } });
            // Details 1 and 3 belong to set 1, and detail 2 belongs to set 2.
            details.InsertMany(new List<NameValueSetDetail> { new NameValueSetDetail { NameValueSetID = 1 }, new NameValueSetDetail { NameValueSetID = 2 }, new NameValueSetDetail { NameValueSetID = 1 } });
        }

        [Fact]
        public void ByTypeFindsTheDetailsOfTheSetsOfThatType()
        {
            // Type 7 leads to set 1 and its details 1 and 3; type 9 has no set, so the result is
            // empty.
            Assert.Equal(new[] { 1, 3 }, details.GetNameValueSetDetailByTypeID(7).Select(d => d.NameValueSetDetailID));
            Assert.Empty(details.GetNameValueSetDetailByTypeID(9));
        }

        [Fact]
        public void ManyByIdsMatchesTheNamedField()
        {
            string xml = Global.XMLStringBuilder("IDs", "ID", new List<string> { "2" });

            // The same XML list of "2" is matched against the set ID here and against the detail
            // ID next; both happen to give detail 2.
            Assert.Equal(new[] { 2 }, details.GetManyByIDs(xml, NameValueSetDetailGetMany.NameValueSetID).Select(d => d.NameValueSetDetailID));
            Assert.Equal(new[] { 2 }, details.GetManyByIDs(xml, NameValueSetDetailGetMany.NameValueSetDetailID).Select(d => d.NameValueSetDetailID));
            // A null ID list throws a plain Exception.
            Assert.Throws<Exception>(() => details.GetManyByIDs(null, NameValueSetDetailGetMany.NameValueSetID));
        }
    }
}
