/*
 * Tests the bulk XML insert of contract invoice calculations and two lookups: invoice groups by
 * contract, and extended cost items by an id list with an optional extra condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class ContractInvoiceDataControllerTests
    {
        public ContractInvoiceDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void InsertManyXMLStoresEveryCalculationUnderANewKey()
        {
            var calculations = new ContractInvoiceCalculationDataController();
            // A record is stored first, so the bulk insert must assign keys 2 and 3 even though
            // the first new record claims key 1.
            calculations.InsertOne(new ContractInvoiceCalculation { ContractID = 1 });

            // The first calculation sets a time after noon and a WorkTypeID. The second leaves
            // WorkTypeID unset, so it must come back null.
            var stored = calculations.InsertManyXML(new List<ContractInvoiceCalculation>
            {
                new ContractInvoiceCalculation { ContractInvoiceCalculationID = 1, ContractID = 2, WorkTypeID = 3, CreatedBy = "ann", CreatedOn = new DateTime(2024, 5, 6, 15, 30, 0) },
                new ContractInvoiceCalculation { ContractID = 2 }
            });

            Assert.Equal(new[] { 2, 3 }, stored.Select(c => c.ContractInvoiceCalculationID));
            Assert.Equal(new DateTime(2024, 5, 6, 15, 30, 0), stored[0].CreatedOn);
            Assert.Equal(3, stored[0].WorkTypeID);
            Assert.Null(stored[1].WorkTypeID);
            // Three records in total shows that the reused key 1 overwrote nothing.
            Assert.Equal(3, calculations.GetAll().Count);
        }

        [Fact]
        public void GetContractInvoiceGroupsByContractIDReturnsThatContractsGroups()
        {
            var groups = new ContractInvoiceGroupsDataController();
            groups.InsertMany(new List<ContractInvoiceGroups> { new ContractInvoiceGroups { ContractID = 1 }, new ContractInvoiceGroups { ContractID = 2 }, new ContractInvoiceGroups { ContractID = 1 } });

            // Groups 1 and 3 belong to contract 1, and group 2 to contract 2.
            Assert.Equal(new[] { 1, 3 }, groups.GetContractInvoiceGroupsByContractID(1).Select(g => g.ContractInvoiceGroupsID));
        }

        [Fact]
        public void GetManyCostItemExtendedsByFieldNarrowsByTheExtraParameter()
        {
            var items = new CostItemExtendedDataController();
            items.InsertMany(new List<CostItemExtended>
            {
                new CostItemExtended { RecordID = "7", BelongsTo = "Job" },
                new CostItemExtended { RecordID = "8", BelongsTo = "Job" },
                new CostItemExtended { RecordID = "7", BelongsTo = "Sample" }
            });
            // RecordID is text in these entities, so the ids are passed as strings.
            string records = Global.XMLStringBuilder("IDs", "RecordID", new List<string> { "7", "8" });

            Assert.Equal(3, items.GetManyCostItemExtendedsByField(records, "RecordID").Count);
            // The condition BelongsTo=Sample has no quotes around its value and keeps only item 3,
            // RecordID 7 under Sample.
            Assert.Equal(new[] { 3 }, items.GetManyCostItemExtendedsByField(records, "RecordID", "BelongsTo=Sample").Select(i => i.CostItemExtendedID));
        }
    }
}
