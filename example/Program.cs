/*
 * Runs the category data controller from the console, with the list InsertMany returns feeding
 * every later step: its second item is edited and sent again as a batch, and its CategoryID values
 * become the integer keys of the generic search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

/// <summary>
/// Plays a caller of the data access layer: saves categories, finds one by name, saves a change
/// as an XML batch and runs one generic search, printing what comes back.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var categories = new CategoryDataController();
        // saved[1] is read further down, so this call must return at least two items or the
        // indexer throws ArgumentOutOfRangeException.
        List<Category> saved = categories.InsertMany(new List<Category>
        {
            new Category { CategoryName = "Coal", BelongTo = "Lab", DivisionID = 1, CreatedOn = DateTime.Now, CreatedBy = "example" },
            new Category { CategoryName = "Iron ore", BelongTo = "Lab", DivisionID = 2, CreatedOn = DateTime.Now, CreatedBy = "example" }
        });
        foreach (Category category in saved)
            Console.WriteLine("Saved category " + category.CategoryID + ": " + category.CategoryName);

        // Every slot starts null, and only SearchStrings[0] and SearchInts[2] get values; the enum
        // member is cast because the array holds int?.
        var search = new WCFSearchParameter { SearchInts = new int?[6], SearchStrings = new string[3] };
        search.SearchStrings[0] = "iron";
        search.SearchInts[2] = (int)WCFSearchParameter.Opcodes.Like;
        foreach (Category category in categories.Search(search))
            Console.WriteLine("Found category " + category.CategoryID + ": " + category.CategoryName);

        // The change is made on the object inside saved, and the new one-item list holds that same
        // reference, so the batch call sees the new name.
        saved[1].CategoryName = "Iron ore fines";
        foreach (Category category in categories.ProcessManyCategoryXML(new List<Category> { saved[1] }))
            Console.WriteLine("Batch saved category " + category.CategoryID + ": " + category.CategoryName);

        // If the saved IDs were 7 and 8, SearchInts would become {7, 8}.
        var lookup = new WCFSearchParameter
        {
            SearchInts = saved.Select(c => (int?)c.CategoryID).ToArray(),
            SearchStrings = new[] { "CategoryName" },
            SearchObjects = new object[] { "Category", "CategoryID", null }
        };
        foreach (ILSql row in new ILSqlDataController().GenericSearch(lookup))
            Console.WriteLine("Generic search row: " + string.Join(", ", row.Results));
    }
}
