/*
 * Tests three asset controllers. Two of them fetch records by an id list built with
 * Global.XMLStringBuilder together with the name of the field to match. The third deletes every
 * part of one asset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class AssetDataControllerTests
    {
        public AssetDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyAssetByFieldIDsReturnsTheListedAssets()
        {
            var assets = new AssetDataController();
            assets.InsertMany(new List<Asset> { new Asset(), new Asset(), new Asset() });

            // Id 9 is never stored, so only 1 and 3 come back and the missing id is skipped
            // instead of causing a failure.
            var found = assets.GetManyAssetByFieldIDs(Global.XMLStringBuilder("IDs", "AssetID", new List<string> { "1", "3", "9" }), "AssetID");

            Assert.Equal(new[] { 1, 3 }, found.Select(a => a.AssetID));
        }

        [Fact]
        public void GetManyAssetDetailByFieldIDsReturnsTheListedDetails()
        {
            var details = new AssetDetailDataController();
            details.InsertMany(new List<AssetDetail> { new AssetDetail(), new AssetDetail() });

            var found = details.GetManyAssetDetailByFieldIDs(Global.XMLStringBuilder("IDs", "AssetDetailID", new List<string> { "2" }), "AssetDetailID");

            Assert.Equal(new[] { 2 }, found.Select(a => a.AssetDetailID));
        }

        [Fact]
        public void DeleteManyAssetPartByAssetIDRemovesEveryPartOfThatAssetOnly()
        {
            var parts = new AssetPartDataController();
            parts.InsertMany(new List<AssetPart> { new AssetPart { AssetID = 5 }, new AssetPart { AssetID = 6 }, new AssetPart { AssetID = 5 } });

            // Parts 1 and 3 belong to asset 5, so only part 2, with AssetID 6, should remain.
            parts.DeleteManyAssetPartByAssetID(5);

            // The expected array is int?[] to match the nullable AssetID values.
            Assert.Equal(new int?[] { 6 }, parts.GetAll().Select(p => p.AssetID));
        }
    }
}
