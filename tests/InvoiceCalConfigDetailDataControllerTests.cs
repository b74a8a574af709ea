/*
 * Checks the flag-based split of a contract's invoice calculation details. One read keeps details
 * whose Flags share a bit with the given mask, and the other keeps the rest, including details
 * with no Flags. The constructor seeds the same four details for both tests.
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
    public class InvoiceCalConfigDetailDataControllerTests
    {
        private readonly InvoiceCalConfigDetailDataController details = new InvoiceCalConfigDetailDataController();

        public InvoiceCalConfigDetailDataControllerTests()
        {
            Database.Fresh();
            // Contract 1 has Flags 1, 6 and null (details 1 to 3). Contract 2's detail 4 has Flags
            // 2, so it tests that the contract filter applies.
            details.InsertMany(new List<InvoiceCalConfigDetail>
            {
                new InvoiceCalConfigDetail { ContractID = 1, Flags = 1 },
                new InvoiceCalConfigDetail { ContractID = 1, Flags = 6 },
                new InvoiceCalConfigDetail { ContractID = 1, Flags = null },
                new InvoiceCalConfigDetail { ContractID = 2, Flags = 2 }
            });
        }

        [Fact]
        public void WithFlagKeepsTheContractsDetailsSharingABit()
        {
            // With mask 2, 1 & 2 is 0 and 6 & 2 is 2, so only detail 2 qualifies. With mask 3, 1 &
            // 3 is 1 and 6 & 3 is 2, so details 1 and 2 qualify.
            Assert.Equal(new[] { 2 }, details.GetInvoiceCalConfigDetailByContarctIDAndWithflag(1, 2).Select(d => d.InvoiceCalConfigDetailID));
            Assert.Equal(new[] { 1, 2 }, details.GetInvoiceCalConfigDetailByContarctIDAndWithflag(1, 3).Select(d => d.InvoiceCalConfigDetailID));
        }

        [Fact]
        public void WithNoFlagKeepsTheRestIncludingNullFlags()
        {
            // With mask 2, detail 1 (1 & 2 = 0) qualifies, and detail 3 is kept because its Flags
            // is null. Detail 2 shares bit 2 and is excluded.
            Assert.Equal(new[] { 1, 3 }, details.GetInvoiceCalConfigDetailByContarctIDAndWithNoflag(1, 2).Select(d => d.InvoiceCalConfigDetailID));
        }
    }
}
