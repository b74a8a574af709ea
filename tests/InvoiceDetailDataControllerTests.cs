/*
 * Exercises the queries that turn a job's charges and tests into invoice detail lines, plus
 * grouped reads, XML-field reads and XML batch saves of stored details. The constructor resets the
 * database, inserts cost items with raw SQL, and seeds job charges that the first four tests read.
 * The tests that need samples or tests insert those rows themselves.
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
    public class InvoiceDetailDataControllerTests
    {
        private readonly InvoiceDetailDataController details = new InvoiceDetailDataController();

        public InvoiceDetailDataControllerTests()
        {
            Database.Fresh();
            // Cost items 1 and 2 get categories 5 and 6, and item 3 has no category. The
            // category-based queries below depend on these values.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO CostItem (CostItemID, CostItemCategory) VALUES (1, 5), (2, 6), (3, NULL)");
            // Job 9 has four charges. The "Pack fee" charge already carries InvoiceID 4, and the
            // single job 8 charge checks that queries stay within the job.
            new JobChargeDataController().InsertMany(new List<JobCharge>
            {
                new JobCharge { JobID = 9, CostItemID = 1, Description = "Assay", Qty = 2, Price = 10, Total = 20, LocationId = 1 },
                new JobCharge { JobID = 9, CostItemID = 2, Description = "Other", Qty = 1, Price = 5, Total = 5, LocationId = 1 },
                new JobCharge { JobID = 9, CostItemID = 3, Description = "Prep fee", Qty = 1, Price = 30, Total = 30, LocationId = 1 },
                new JobCharge { JobID = 9, CostItemID = 3, Description = "Pack fee", Qty = 1, Price = 8, Total = 8, LocationId = 1, InvoiceID = 4 },
                new JobCharge { JobID = 8, CostItemID = 1, Description = "Assay", Qty = 1, Price = 10, Total = 10, LocationId = 1 }
            });
        }

        [Fact]
        public void CostItemsFromJobChargeAreTheJobsCharges()
        {
            // Every job 9 charge comes back, including the invoiced one, and the job 8 charge is
            // left out.
            var items = details.GetCostItemFromJobCharge(9);

            // Each charge's Description, Qty and Total surface as CostDesc, NoOfUnits and
            // SubTotal, in insertion order.
            Assert.Equal(new[] { "Assay 2 20", "Other 1 5", "Prep fee 1 30", "Pack fee 1 8" }, items.Select(d => d.CostDesc + " " + d.NoOfUnits + " " + d.SubTotal.Value.ToString("0")));
            // This read leaves GST unset on every line.
            Assert.All(items, d => Assert.Null(d.GST));
        }

        [Fact]
        public void ByCostItemKeepsTheCategoryAndTakesTaxAndUnits()
        {
            // With category 5 only the job 9 Assay charge (cost item 1) qualifies. With 10 in the
            // eighth argument the test expects GST 2 on that charge's subtotal of 20.
            var items = details.GetInvoiceDetailByCostItem(9, 5, 1, 0, 1, null, null, 10, null, null, null, null, null);
            Assert.Equal("Assay", items.Single().CostDesc);
            Assert.Equal(2m, items.Single().GST);

            // Adds three samples for job 9.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Sample (SampleID, JobID) VALUES (1, 9), (2, 9), (3, 9)");
            // Naming the Sample table and its JobID column makes NoOfUnits the count of those
            // rows, 3, instead of the charge's Qty of 2.
            Assert.Equal(3, details.GetInvoiceDetailByCostItem(9, 5, 1, 0, 1, null, null, null, null, null, "Sample", "JobID", null).Single().NoOfUnits);
            // Every charge carries LocationId 1, and changing the fifth argument from 1 to 2
            // returns nothing.
            Assert.Empty(details.GetInvoiceDetailByCostItem(9, 5, 1, 0, 2, null, null, null, null, null, null, null, null));
        }

        [Fact]
        public void FixedPrepAndPackagingAreTheUninvoicedUncategorisedCharges()
        {
            // Only charges on the uncategorised cost item 3 that have no InvoiceID qualify. "Pack
            // fee" is already invoiced, which leaves "Prep fee".
            Assert.Equal(new[] { "Prep fee" }, details.GetFixedNPrepNPakgInvoices(9, null, 1, 0, 1, null).Select(d => d.CostDesc));
            // With "Pack" as the second argument nothing comes back. The only "Pack fee" charge is
            // already invoiced.
            Assert.Empty(details.GetFixedNPrepNPakgInvoices(9, "Pack", 1, 0, 1, null));
        }

        [Fact]
        public void CostItemForTestCountsTheUninvoicedTestsPerAnalysis()
        {
            // Seeds tests for job 9. Au has two uninvoiced Sample-basis tests, and Cu has one
            // uninvoiced and one with InvoiceID 7. Fe uses the Batch basis instead.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Test (TestID, JobID, SuiteID, AnalysisCode, InvoiceBasis, LocationID, InvoiceID) VALUES"
                + " (1, 9, 1, 'Au', 'Sample', 1, NULL), (2, 9, 1, 'Au', 'Sample', 1, NULL), (3, 9, 1, 'Cu', 'Sample', 1, NULL), (4, 9, 1, 'Cu', 'Sample', 1, 7), (5, 9, 1, 'Fe', 'Batch', 1, NULL)");

            var items = details.GetCostItemForTest(9, "Sample", 1, 0, 1, null);

            // Grouping per analysis code counts only uninvoiced tests on the Sample basis. That
            // gives Au 2 and Cu 1, and Fe is absent.
            Assert.Equal(new[] { "Au 2", "Cu 1" }, items.Select(d => d.CostCode + " " + d.NoOfUnits));
        }

        [Fact]
        public void GroupedInvoicesSumTheActiveDetailsPerCostCode()
        {
            // Invoice 1 has two active A lines and one inactive B line. The invoice 2 line checks
            // that grouping stays within the invoice.
            details.InsertMany(new List<InvoiceDetail>
            {
                new InvoiceDetail { InvoiceID = 1, CostCode = "A", NoOfUnits = 1, SubTotal = 10, Active = true },
                new InvoiceDetail { InvoiceID = 1, CostCode = "A", NoOfUnits = 2, SubTotal = 15, Active = true },
                new InvoiceDetail { InvoiceID = 1, CostCode = "B", NoOfUnits = 1, SubTotal = 4, Active = false },
                new InvoiceDetail { InvoiceID = 2, CostCode = "A", NoOfUnits = 1, SubTotal = 9, Active = true }
            });

            var grouped = details.GetGroupedInvoicesByInvoiceId(1, true);

            // The active A lines sum to 1 + 2 = 3 units and 10 + 15 = 25 subtotal. The inactive B
            // line is excluded.
            Assert.Equal(new[] { "A 3 25" }, grouped.Select(d => d.CostCode + " " + d.NoOfUnits + " " + d.SubTotal.Value.ToString("0")));
            // Passing false selects the inactive lines instead, which is the single B line.
            Assert.Equal("B", details.GetGroupedInvoicesByInvoiceId(1, false).Single().CostCode);
        }

        [Fact]
        public void ManyByFieldMatchesTheXmlValues()
        {
            details.InsertMany(new List<InvoiceDetail> { new InvoiceDetail { InvoiceID = 1 }, new InvoiceDetail { InvoiceID = 2 }, new InvoiceDetail { InvoiceID = 3 } });
            string xml = Global.XMLStringBuilder("Invoices", "InvoiceID", new List<string> { "1", "3" });

            // The XML list holds invoices "1" and "3", so the detail for invoice 2 is skipped.
            Assert.Equal(new[] { 1, 3 }, details.GetManyInvoiceDetailsByField(xml, "InvoiceID").Select(d => d.InvoiceID.Value));
        }

        [Fact]
        public void XmlBatchTakesUnitNumAsANumber()
        {
            // Both details use InvoiceDetailID -1, and both are returned as stored. The first
            // gives no UnitNum.
            var stored = details.ProcessManyInvoiceDetailXML(new List<InvoiceDetail> { new InvoiceDetail { InvoiceDetailID = -1, CostCode = "A" }, new InvoiceDetail { InvoiceDetailID = -1, UnitNum = 2.5m } });

            // The missing UnitNum reads back as 0, and 2.5 keeps its fraction.
            Assert.Equal(new[] { 0m, 2.5m }, stored.Select(d => d.UnitNum));
        }
    }
}
