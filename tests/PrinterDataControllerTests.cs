/*
 * Tests writing and removing user-to-printer mappings, which are read back from the UserToPrinter
 * table with raw SQL. It also tests the search for printers by name.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class PrinterDataControllerTests
    {
        private readonly PrinterDataController printers = new PrinterDataController();

        public PrinterDataControllerTests()
        {
            Database.Fresh();
        }

        /// <summary>
        /// Lists each mapping as the user name and printer id joined by a space, ordered by both,
        /// so the assertions compare stable text.
        /// </summary>
        private static string[] Mappings()
        {
            return new ILSqlDataController().ExecuteQuery("SELECT UserName, PrinterID FROM UserToPrinter ORDER BY UserName, PrinterID", new[] { "UserName", "PrinterID" })
                .Select(r => string.Join(" ", r.Results)).ToArray();
        }

        [Fact]
        public void MapUserToPrinterStoresTheMapping()
        {
            printers.MapUserToPrinter("ann", 3);

            Assert.Equal(new[] { "ann 3" }, Mappings());
        }

        [Fact]
        public void RemoveUserToPrinterRemovesOnlyThatMapping()
        {
            printers.MapUserToPrinter("ann", 3);
            printers.MapUserToPrinter("ann", 4);
            printers.MapUserToPrinter("bob", 3);

            // Only the pair ann 3 is removed; ann's mapping to printer 4 and bob's mapping to
            // printer 3 must stay.
            printers.RemoveUserToPrinter("ann", 3);

            Assert.Equal(new[] { "ann 4", "bob 3" }, Mappings());
        }

        [Fact]
        public void SearchPrinterByNameFindsEnabledPrintersOfThatName()
        {
            printers.InsertMany(new List<Printer>
            {
                new Printer { PrinterName = "Lab1", Enabled = true }, new Printer { PrinterName = "Lab1", Enabled = false }, new Printer { PrinterName = "Lab2", Enabled = true }
            });

            // Two printers are named Lab1 and one of them is disabled; the test expects only the
            // enabled one.
            var found = printers.SearchPrinterByName("Lab1");

            Assert.Equal(new bool?[] { true }, found.Select(p => p.Enabled));
        }
    }
}
