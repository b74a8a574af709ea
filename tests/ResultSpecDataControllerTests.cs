using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ResultSpecDataControllerTests
    {
        [Fact]
        public void ByFieldMatchesTheListedValues()
        {
            Database.Fresh();
            var specs = new ResultSpecDataController();
            specs.InsertMany(new List<ResultSpec> { new ResultSpec { GroupComment = "a" }, new ResultSpec { GroupComment = "b" } });

            Assert.Equal(new[] { "b" }, specs.GetManyResultSpecsByField(Global.XMLStringBuilder("IDs", "GroupComment", new List<string> { "b" }), "GroupComment").Select(s => s.GroupComment));
        }
    }
}
