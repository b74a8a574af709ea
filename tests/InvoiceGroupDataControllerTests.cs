/*
 * Checks that invoice groups are read by contract, including the empty result for a contract that
 * has no groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class InvoiceGroupDataControllerTests
    {
        public InvoiceGroupDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetByContractIDReturnsThatContractsGroups()
        {
            var groups = new InvoiceGroupDataController();
            groups.InsertMany(new List<InvoiceGroup> { new InvoiceGroup { ContractID = 4 }, new InvoiceGroup { ContractID = 5 }, new InvoiceGroup { ContractID = 4 } });

            // Contract 4 owns groups 1 and 3, and contract 6 owns none, which must give an empty
            // list rather than null.
            Assert.Equal(new[] { 1, 3 }, groups.GetInvoiceGroupByContractID(4).Select(g => g.InvoiceGroupID));
            Assert.Empty(groups.GetInvoiceGroupByContractID(6));
        }
    }
}
