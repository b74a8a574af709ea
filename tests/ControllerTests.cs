/*
 * Runs one xUnit theory case per controller type in the data access assembly, leaving out those
 * named in ReadsUnsupported, and drives each one only through reflection by method name.
 * Controllers and EntityType find the controllers and the entity each one handles.
 * CrudSearchAndBatch builds records through the Records helper, then inserts, reads, updates,
 * searches, runs the XML batch and deletes, in that order, and each step counts on the rows the
 * earlier steps left. Call picks an overload by argument count and runtime types. Each case starts
 * from Database.Fresh(), so counts such as 2 and 3 are exact.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    /// <summary>
    /// Every controller in the build that implements IDALDataController or
    /// IDALDataBigIntController: insert two full records, get one, get many, get all, update,
    /// search with empty filters, save a batch through its XML call, delete.
    /// </summary>
    public class ControllerTests
    {
        /// <summary>
        /// Controllers whose reads throw NotSupported/NotImplementedException by their own
        /// meaning, lookup-only controllers whose IDALDataController members throw, and controllers
        /// whose reads return new empty objects on purpose; their test classes cover what they do.
        /// </summary>
        private static readonly HashSet<string> ReadsUnsupported = new HashSet<string> { "JobDigestDataController", "JobDigestStatisticDataController", "JobToOvenDataController", "JobTrackingStatusDataController", "ProductionListDataController",
            "StandardCRMCustomDataController", "StorageItemListDataController",
            "PerformaDataController", "PerformaElementDataController", "PerformaSampleDataController", "PrepAdminDataController", "SampleConfigurationDataController", "SamplePrepSizeDataController",
            "ImportExportDataController", "WeighingDataAndDetailDataController", "ClientConfigurationDataController" };

        /// <summary>
        /// Controllers whose Search returns an empty list whatever it is given.
        /// </summary>
        private static readonly HashSet<string> SearchFindsNothing = new HashSet<string> { "JobStandardDataController", "JobStatusHistoryDataController", "NameValueSetMappingDataController", "QCRuleMethodDataController", "QCRuleMethodDetailDataController", "StatusDataController" };

        /// <summary>
        /// Controllers that do not get records by int id (LimitCode; SQCChartTemplate has Int16 ids):
        /// GetOne throws NotSupportedException.
        /// </summary>
        private static readonly HashSet<string> GetOneUnsupported = new HashSet<string> { "LimitCodeDataController", "SQCChartTemplateDataController" };

        /// <summary>
        /// Gives the theory its cases as type names, ordered by name so they always come out in the
        /// same order. A type counts only when it is a concrete class on which EntityType finds one
        /// of the two controller interfaces.
        /// </summary>
        public static IEnumerable<object[]> Controllers()
        {
            // Scans only the assembly that declares IDALDataController<>, so controllers in any
            // other assembly are never found.
            return typeof(IDALDataController<>).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && EntityType(t) != null && !ReadsUnsupported.Contains(t.Name))
                .OrderBy(t => t.Name)
                .Select(t => new object[] { t.Name });
        }

        /// <summary>
        /// Returns the generic argument of the first IDALDataController&lt;T&gt; or
        /// IDALDataBigIntController&lt;T&gt; the type implements, or null when it implements
        /// neither. For example, a controller implementing IDALDataController&lt;Category&gt;
        /// yields Category.
        /// </summary>
        private static Type EntityType(Type controller)
        {
            return controller.GetInterfaces()
                .Where(i => i.IsGenericType && (i.GetGenericTypeDefinition() == typeof(IDALDataController<>) || i.GetGenericTypeDefinition() == typeof(IDALDataBigIntController<>)))
                .Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
        }

        [Theory]
        [MemberData(nameof(Controllers))]
        public void CrudSearchAndBatch(string controllerName)
        {
            // Gives this case new empty database files, so the counts asserted below start from
            // zero.
            Database.Fresh();
            // Finds the type again by its name; Single throws if two types in the assembly share
            // that name.
            Type type = typeof(IDALDataController<>).Assembly.GetTypes().Single(t => t.Name == controllerName);
            Type entity = EntityType(type);
            // Needs a public parameterless constructor on every controller.
            object controller = Activator.CreateInstance(type);
            // Decides whether ids go to GetOne and GetMany as long or as int; a controller that
            // implements both interfaces is treated as big-int.
            bool bigInt = type.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDALDataBigIntController<>));
            // A record keyed by <Entity>AutoID (TrackingProcessTemplate) also holds an <Entity>ID
            // that is not its key.
            PropertyInfo key = entity.GetProperty(entity.Name + "AutoID", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
                ?? entity.GetProperty(entity.Name + "ID", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            // Builds a List<Entity> at run time, because the entity type is known only through
            // reflection. InsertMany, DeleteMany and the batch method take this exact list type.
            Type listType = typeof(List<>).MakeGenericType(entity);
            // TestDataController brings each test's job's lab sections in line with its tests, so
            // the jobs of the records (JobID 10, 11, 12) must exist.
            if (controllerName == "TestDataController")
                for (int i = 0; i < 3; i++)
                    new JobDataController().InsertOne((BraveNor.LIMS.DAL.BusinessEntities.Job)Records.Filled(typeof(BraveNor.LIMS.DAL.BusinessEntities.Job), i));

            // Records.Filled with seeds 0 and 1 gives the two records; seed 2 is kept for the
            // batch step.
            IList records = (IList)Activator.CreateInstance(listType);
            records.Add(Records.Filled(entity, 0));
            records.Add(Records.Filled(entity, 1));
            // Call matches InsertMany by the list's runtime type, so the records must sit in a
            // List<Entity> and not in some other IList.
            IList inserted = (IList)Call(controller, "InsertMany", records);
            Assert.Equal(2, inserted.Count);
            // A GetAll count of 2 shows that both inserts reached the fresh database.
            Assert.Equal(2, ((IList)Call(controller, "GetAll")).Count);

            // The id reads need a key property and a controller that supports GetOne; without
            // both, get-one, get-many and the update are all skipped.
            if (key != null && !GetOneUnsupported.Contains(controllerName))
            {
                // The id is read from records[0] itself, not from the returned list, so that
                // object must already hold its stored key here.
                object id = Id(key.GetValue(records[0]), bigInt);
                Records.AssertSame(records[0], Call(controller, "GetOne", id));
                // The id list's element type must match GetMany's parameter (List<long> or
                // List<int>), or Call finds no overload.
                IList ids = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(bigInt ? typeof(long) : typeof(int)));
                ids.Add(Id(key.GetValue(records[1]), bigInt));
                // Ids go in as second then first, and the asserts check that GetMany returns rows
                // in the order of the given ids.
                ids.Add(id);
                IList many = (IList)Call(controller, "GetMany", ids);
                Records.AssertSame(records[1], many[0]);
                Records.AssertSame(records[0], many[1]);

                // Edits the first string column that is neither the key nor ActionRequired, the
                // field the XML batch reads as an action. An entity with no such column skips the
                // update check.
                PropertyInfo text = Repository.Columns(entity).FirstOrDefault(p => p.PropertyType == typeof(string) && p != key && p.Name != "ActionRequired");
                if (text != null)
                {
                    text.SetValue(records[0], "changed");
                    // Reading the row back by id after UpdateOne checks that the change was
                    // written to the database, not only held in memory.
                    Call(controller, "UpdateOne", records[0]);
                    Records.AssertSame(records[0], Call(controller, "GetOne", id));
                }
            }

            // Uses only a Search overload that takes exactly a WCFSearchParameter; an empty search
            // should match every row, giving 2.
            MethodInfo search = type.GetMethod("Search", new[] { typeof(WCFSearchParameter) });
            if (search != null && !SearchFindsNothing.Contains(controllerName))
                Assert.Equal(2, ((IList)search.Invoke(controller, new object[] { Records.EmptySearch() })).Count);

            // Finds the batch method by a name of the form ProcessMany...XML whose one parameter
            // and return type are both List<Entity>. Variants that take an XML string do not
            // match.
            MethodInfo batch = type.GetMethods().FirstOrDefault(m => m.Name.StartsWith("ProcessMany") && m.Name.EndsWith("XML")
                && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == listType && m.ReturnType == listType);
            if (batch != null && key != null)
            {
                IList batchRecords = (IList)Activator.CreateInstance(listType);
                object fresh = Records.Filled(entity, 2);
                // Sets the key to -1, which the batch takes as a new record. The value is
                // converted to the key's underlying type when the key is nullable, because
                // Convert.ChangeType cannot convert to a Nullable<T> itself.
                key.SetValue(fresh, Convert.ChangeType(-1, Nullable.GetUnderlyingType(key.PropertyType) ?? key.PropertyType));
                // The batch holds one stored record and one new one, so it should return 2 rows,
                // the new one with a positive key, and the table should then hold 3 rows.
                batchRecords.Add(records[1]);
                batchRecords.Add(fresh);
                IList stored = (IList)batch.Invoke(controller, new object[] { batchRecords });
                Assert.Equal(2, stored.Count);
                // Convert.ToInt64 reads int, long and short keys alike.
                Assert.True(Convert.ToInt64(key.GetValue(stored[1])) > 0);
                Assert.Equal(3, ((IList)Call(controller, "GetAll")).Count);
            }

            // Counts from the current total, which is 2 or 3 depending on whether the batch step
            // ran.
            int before = ((IList)Call(controller, "GetAll")).Count;
            // Each delete takes entities, not ids, and should remove exactly one row.
            Call(controller, "DeleteOne", records[0]);
            Assert.Equal(before - 1, ((IList)Call(controller, "GetAll")).Count);
            IList rest = (IList)Activator.CreateInstance(listType);
            rest.Add(records[1]);
            Call(controller, "DeleteMany", rest);
            Assert.Equal(before - 2, ((IList)Call(controller, "GetAll")).Count);
        }

        /// <summary>
        /// Boxes the key as long for big-int controllers and as int otherwise, so Call's type check
        /// matches GetOne's parameter; for example, a short key of 7 becomes the int 7.
        /// </summary>
        private static object Id(object value, bool bigInt)
        {
            return bigInt ? (object)Convert.ToInt64(value) : Convert.ToInt32(value);
        }

        /// <summary>
        /// Takes the first public method with the given name and argument count whose parameters
        /// accept each argument's runtime type; a null argument fits any parameter. First throws
        /// when nothing matches.
        /// </summary>
        private static object Call(object controller, string name, params object[] arguments)
        {
            MethodInfo method = controller.GetType().GetMethods()
                .First(m => m.Name == name && m.GetParameters().Length == arguments.Length
                    && m.GetParameters().Zip(arguments, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            try
            {
                return method.Invoke(controller, arguments);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the controller's own exception with its original stack, so
                // Assert.Throws and test failures see it rather than the reflection wrapper.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
