/*
 * Exercises Search on several data controllers, starting each query from Records.EmptySearch and
 * writing only the slots the query needs. Each controller maps slot positions to its own columns:
 * an int slot can hold a value with the next slot holding the opcode applied to it, and text slots
 * are paired with operator slots further along the int array. Expected ids rely on rows being
 * numbered from 1 in insert order after the reset in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    /// <summary>
    /// Searches whose slots each filter their own column, with their own operator.
    /// </summary>
    public class SearchSlotTests
    {
        /// <summary>
        /// Opcodes travel in int slots, so the enum members are kept as int constants.
        /// </summary>
        private const int Like = (int)WCFSearchParameter.Opcodes.Like;
        private const int AtLeast = (int)WCFSearchParameter.Opcodes.GreaterThanInclusive;

        public SearchSlotTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void BatchObjectsSearchBoundsTheKeyFromBelow()
        {
            var controller = new BatchObjectsDataController();
            controller.InsertMany(new List<BatchObjects> { new BatchObjects { ObjectType = "A" }, new BatchObjects { ObjectType = "B" }, new BatchObjects { ObjectType = "C" } });
            var search = Records.EmptySearch();

            // Only int slot 0 is set, with no operator slot. Ids 2 and 3 coming back shows the key
            // is bounded from below, with 2 itself included.
            search.SearchInts[0] = 2;
            Assert.Equal(new[] { 2, 3 }, controller.Search(search).Select(b => b.BatchObjectsID));
        }

        [Fact]
        public void ItemSearchPairsEachTextWithItsOperatorAndFiltersTheStorageItem()
        {
            var controller = new ItemDataController();
            controller.InsertMany(new List<Item> { new Item { Description = "red box", DefaultStorageItemID = 4 }, new Item { Description = "blue", DefaultStorageItemID = 5 } });
            var search = Records.EmptySearch();

            // String slot 1 filters Description, and its operator sits in int slot 16. Like
            // matches "red box" by substring but not "blue".
            search.SearchStrings[1] = "red";
            search.SearchInts[16] = Like;
            Assert.Equal(new[] { 1 }, controller.Search(search).Select(i => i.ItemID));
            // A new empty search is taken so the text filter from the first query does not also
            // narrow the second.
            search = Records.EmptySearch();
            // Int slot 10 filters DefaultStorageItemID, and 5 matches only the second item.
            search.SearchInts[10] = 5;
            Assert.Equal(new[] { 2 }, controller.Search(search).Select(i => i.ItemID));
        }

        [Fact]
        public void MasterConfigTypeSearchAppliesTheIdAndNameOperators()
        {
            var controller = new MasterConfigTypeDataController();
            controller.InsertMany(new List<MasterConfigType> { new MasterConfigType { Name = "Alpha" }, new MasterConfigType { Name = "Beta" } });
            var search = Records.EmptySearch();

            // String slot 0 filters Name, and its operator sits in int slot 2. "lph" with Like
            // matches "Alpha" only.
            search.SearchStrings[0] = "lph";
            search.SearchInts[2] = Like;
            Assert.Equal(new[] { "Alpha" }, controller.Search(search).Select(m => m.Name));
            search = Records.EmptySearch();
            // Int slot 0 holds the id and slot 1 its opcode. Exclusive greater-than 1 leaves id 2,
            // "Beta".
            search.SearchInts[0] = 1;
            search.SearchInts[1] = (int)WCFSearchParameter.Opcodes.GreaterThanExclusive;
            Assert.Equal(new[] { "Beta" }, controller.Search(search).Select(m => m.Name));
        }

        [Fact]
        public void YardLocationSearchAppliesTheIdOperator()
        {
            var controller = new YardLocationDataController();
            controller.InsertMany(new List<YardLocation> { new YardLocation(), new YardLocation(), new YardLocation() });
            var search = Records.EmptySearch();

            search.SearchInts[0] = 2;
            // With the inclusive opcode, id 2 itself stays in the result alongside 3.
            search.SearchInts[1] = AtLeast;
            Assert.Equal(new[] { 2, 3 }, controller.Search(search).Select(y => y.YardLocationID));
        }

        [Fact]
        public void SampleContainerSearchAppliesTheDisposalMethodOperator()
        {
            var controller = new SampleContainerDataController();
            controller.InsertMany(new List<SampleContainer> { new SampleContainer { DisposalMethodID = 1 }, new SampleContainer { DisposalMethodID = 2 }, new SampleContainer { DisposalMethodID = 3 } });
            var search = Records.EmptySearch();

            // Slot 4 carries the disposal method id and slot 5 its opcode, so "at least 2" keeps
            // the containers with 2 and 3.
            search.SearchInts[4] = 2;
            search.SearchInts[5] = AtLeast;
            Assert.Equal(new int?[] { 2, 3 }, controller.Search(search).Select(c => c.DisposalMethodID));
        }

        [Fact]
        public void CrossStandardCalculationTemplateDetailSearchFiltersTheFlags()
        {
            var controller = new CrossStandardCalculationTemplateDetailDataController();
            controller.InsertMany(new List<CrossStandardCalculationTemplateDetail> { new CrossStandardCalculationTemplateDetail { Flags = 4 }, new CrossStandardCalculationTemplateDetail { Flags = 8 } });
            var search = Records.EmptySearch();

            // Int slot 4 filters Flags, and with no operator slot set, 8 returns only the row with
            // 8, not the one with 4.
            search.SearchInts[4] = 8;
            Assert.Equal(new int?[] { 8 }, controller.Search(search).Select(d => d.Flags));
        }
    }
}
