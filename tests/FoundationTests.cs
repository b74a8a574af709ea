/*
 * Each test starts from fresh databases made in the constructor, and most of them share the
 * categories that SaveCategories stores. The searches are driven by index positions in
 * WCFSearchParameter, which the comments below trace value by value.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    /// <summary>
    /// The shared work of the base repository, the SQL runner, the JSON searches and the
    /// transaction runner, through the controllers that use them.
    /// </summary>
    public class FoundationTests
    {
        private readonly CategoryDataController categories = new CategoryDataController();

        public FoundationTests()
        {
            Database.Fresh();
        }

        private List<Category> SaveCategories(params string[] names)
        {
            // Division ids follow position (1, 2, 3 and so on), and in a fresh database the keys
            // follow the same order, so a filter on DivisionID can pick rows by their place.
            return categories.InsertMany(names.Select((n, i) => new Category { CategoryName = n, DivisionID = i + 1, BelongTo = "Lab" }).ToList());
        }

        [Fact]
        public void XmlBatchInsertsUpdatesAndDeletesByActionAndKey()
        {
            var saved = SaveCategories("Coal", "Iron", "Gold");
            saved[0].CategoryName = "Coke";
            saved[1].ActionRequired = "Delete";
            var added = new Category { CategoryID = -1, CategoryName = "Salt" };
            var keyed = new Category { CategoryID = 50, CategoryName = "Zinc", ActionRequired = "Insert" };

            // The batch holds an edited row (key 1), a row marked Delete (key 2), a new row with
            // key -1 and a row with key 50 marked Insert. The result lists the kept and added
            // rows: key -1 becomes 4, the next free key, while the Insert row keeps 50. The
            // deleted row is left out, and GetOne then gives null for it.
            var stored = categories.ProcessManyCategoryXML(new List<Category> { saved[0], saved[1], added, keyed });

            Assert.Equal(new[] { "Coke", "Salt", "Zinc" }, stored.Select(c => c.CategoryName));
            Assert.Equal(new[] { 1, 4, 50 }, stored.Select(c => c.CategoryID));
            Assert.Null(categories.GetOne(saved[1].CategoryID));
            Assert.Equal(new[] { "Coke", "Gold", "Salt", "Zinc" }, categories.GetAll().Select(c => c.CategoryName).OrderBy(n => n));
        }

        [Fact]
        public void SearchMatchesPatternsOperatorsAndSkipsNulls()
        {
            SaveCategories("5% ash", "50 ash", "Ash 5");
            var search = Records.EmptySearch();

            // SearchStrings[0] is the name filter and SearchInts[2] is its operator. StartsWith
            // with "5%" matches "5% ash" but not "50 ash", so the % in the value is taken as a
            // literal character.
            search.SearchStrings[0] = "5%";
            search.SearchInts[2] = (int)WCFSearchParameter.Opcodes.StartsWith;
            Assert.Equal(new[] { "5% ash" }, categories.Search(search).Select(c => c.CategoryName));

            search.SearchStrings[0] = "ash";
            search.SearchInts[2] = (int)WCFSearchParameter.Opcodes.Like;
            // SearchInts[1] with the operator in SearchInts[4] keeps DivisionID >= 2 and drops
            // division 1. Like with "ash" matches all three names whatever the case or position.
            search.SearchInts[1] = 2;
            search.SearchInts[4] = (int)WCFSearchParameter.Opcodes.GreaterThanInclusive;
            Assert.Equal(new[] { "50 ash", "Ash 5" }, categories.Search(search).Select(c => c.CategoryName));

            // A null filter value is skipped even while its operator is still set, so all three
            // rows match.
            search.SearchInts[1] = null;
            Assert.Equal(3, categories.Search(search).Count);
        }

        [Fact]
        public void SearchBoundsAColumnFromAndToInclusive()
        {
            var audits = new AuditDataController();
            audits.InsertMany(Enumerable.Range(0, 4).Select(i => new Audit()).ToList());
            var search = Records.EmptySearch();

            // SearchBigInts[0] and [1] act as an inclusive from and to on AuditID: 2 to 3 gives 2
            // and 3, and with the upper bound null only the lower bound applies, giving 2 to 4.
            search.SearchBigInts[0] = 2;
            search.SearchBigInts[1] = 3;
            Assert.Equal(new long[] { 2, 3 }, audits.Search(search).Select(a => a.AuditID));

            search.SearchBigInts[1] = null;
            Assert.Equal(new long[] { 2, 3, 4 }, audits.Search(search).Select(a => a.AuditID));
        }

        [Fact]
        public void GenericSearchSelectsFieldsOfTheGivenIds()
        {
            SaveCategories("Coal", "Iron", "Gold");
            // SearchObjects[0] names the table and [1] the id column, SearchStrings lists the
            // columns to return and SearchInts the ids. Ids 3 and 1 come back as 1 then 3, each
            // row as the id followed by the named columns.
            var search = new WCFSearchParameter
            {
                SearchInts = new int?[] { 3, 1 },
                SearchStrings = new[] { "CategoryName", "BelongTo" },
                SearchObjects = new object[] { "Category", "CategoryID", null }
            };

            var rows = new ILSqlDataController().GenericSearch(search);

            Assert.Equal(new[] { "1 Coal Lab", "3 Gold Lab" }, rows.Select(r => string.Join(" ", r.Results)));
        }

        [Fact]
        public void ExecRunsTheNamedProcedureWithItsValues()
        {
            var sql = new ILSqlDataController();
            sql.ExecuteNonQuery("INSERT INTO StorageMovement (StorageMovementID, StorageItemID, StatusID) VALUES (1, 5, 1), (2, 6, 1)");

            // The exec text in SearchObjects[2] runs the named procedure with its @name = value
            // pairs; here it sets StatusID 3 on the movement of item 5 only.
            sql.GenericSearch(new WCFSearchParameter { SearchObjects = new object[] { null, null, "exec UpdateStorageMovementStatusIDByStorageItemID @storageItemID = 5 , @statusID = 3" } });

            var rows = sql.ExecuteQuery("SELECT StorageItemID, StatusID FROM StorageMovement ORDER BY StorageItemID", new[] { "StorageItemID", "StatusID" });
            Assert.Equal(new[] { "5 3", "6 1" }, rows.Select(r => string.Join(" ", r.Results)));
            // An unknown procedure makes ExecuteNonQuery throw an exception of exactly the type
            // Exception.
            Assert.Throws<Exception>(() => sql.ExecuteNonQuery("EXEC [NoSuchProcedure] @a = 1"));
        }

        [Fact]
        public void JsonSearchesReturnRowsAsJson()
        {
            SaveCategories("Coal", "Iron");
            var json = new GenericJsonDataController();

            // A raw SELECT returns a JSON array of objects keyed by column name.
            Assert.Equal("[{\"CategoryName\":\"Iron\"}]", json.GenericSearchByJson("SELECT CategoryName FROM Category WHERE CategoryID = 2"));
            // With a table name and a JSON object, the search matches columns by property name.
            // "Unknown", which is not a column of Category, does not stop Coal being found, and
            // Iron is not returned.
            Assert.Contains("\"CategoryName\":\"Coal\"", json.GenericSearchByJson("Category", "{\"CategoryName\":\"Coal\",\"Unknown\":1}"));
            Assert.DoesNotContain("Iron", json.GenericSearchByJson("Category", "{\"CategoryName\":\"Coal\"}"));
            // ExecuteQueryByJson binds the JSON properties as named parameters, so @belongTo gets
            // Lab and both rows are counted.
            Assert.Equal("[{\"n\":2}]", json.ExecuteQueryByJson("SELECT COUNT(*) AS n FROM Category WHERE BelongTo = @belongTo", "{\"belongTo\":\"Lab\"}"));
            // The two table names in the comma-separated list give two entries in the result.
            Assert.Equal(2, json.GenericMultipleSearchByJson("Category, Equation", "{}").Count);
        }

        [Fact]
        public void TransactionCommitsOnSuccessAndRollsBackOnError()
        {
            // Builds the repository on the database named by
            // ControllerConstants.TransactionDBName; its Add takes the transaction that Execute
            // passes to the handler.
            var repository = new CategoryRepository(ControllerConstants.TransactionDBName);
            Func<IDictionary<string, object>, DbTransaction, int> add = (data, transaction) =>
            {
                repository.Add(new Category { CategoryName = (string)data["name"] }, transaction);
                if (data.ContainsKey("fail"))
                    throw new InvalidOperationException("handler failed");
                return 1;
            };

            // The first call commits its row. The second adds Lost and then throws, and Execute
            // lets the InvalidOperationException out with that row undone, so only Kept remains.
            DatabaseTransactionDataController.Execute(new Dictionary<string, object> { { "name", "Kept" } }, add);
            Assert.Throws<InvalidOperationException>(() =>
                DatabaseTransactionDataController.Execute(new Dictionary<string, object> { { "name", "Lost" }, { "fail", true } }, add));

            Assert.Equal(new[] { "Kept" }, categories.GetAll().Select(c => c.CategoryName));
        }
    }
}
