/*
 * Checks the two multi-invoice reads: by a list of IDs, and by an XML list of values for a named
 * column. Both run against three invoices seeded after a database reset.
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
    public class InvoiceDataControllerTests
    {
        private readonly InvoiceDataController invoices = new InvoiceDataController();

        public InvoiceDataControllerTests()
        {
            Database.Fresh();
            // Seeds invoices 1, 2 and 3.
            invoices.InsertMany(new List<Invoice> { new Invoice(), new Invoice(), new Invoice() });
        }

        [Fact]
        public void GetManyByIDsReturnsTheGivenInvoices()
        {
            // ID 9 does not exist and is skipped. The result is sorted before comparing because
            // the test does not rely on the returned order. An empty list must return an empty
            // result.
            Assert.Equal(new[] { 1, 3 }, invoices.GetManyInvoicesByInvoiceIDs(new List<int> { 3, 1, 9 }).Select(i => i.InvoiceID).OrderBy(i => i));
            Assert.Empty(invoices.GetManyInvoicesByInvoiceIDs(new List<int>()));
        }

        [Fact]
        public void GetManyByFieldMatchesTheXmlValues()
        {
            string xml = Global.XMLStringBuilder("Invoices", "InvoiceID", new List<string> { "2", "3" });
            // The XML list holds "2" and "3", which must match exactly those invoices.
            Assert.Equal(new[] { 2, 3 }, invoices.GetManyInvoicesByField(xml, "InvoiceID").Select(i => i.InvoiceID).OrderBy(i => i));
        }
    }
}
