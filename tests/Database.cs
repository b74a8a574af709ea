using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BraveNor.LIMS.DAL.Tests
{
    /// <summary>
    /// Points each database that the controllers name ("Oblavan", and "labuser", "Lakemoor",
    /// "OblavanInterfaceService" of a few) at a new file in a temporary folder, so each test
    /// starts on empty databases.
    /// </summary>
    public static class Database
    {
        private static readonly string folder = Path.Combine(Path.GetTempPath(), "lims-tests-" + Guid.NewGuid().ToString("N"));

        public static void Fresh()
        {
            Directory.CreateDirectory(folder);
            foreach (string name in new[] { "Oblavan", "labuser", "Lakemoor", "OblavanInterfaceService" })
                Environment.SetEnvironmentVariable("ConnectionStrings__" + name, "Data Source=" + Path.Combine(folder, Guid.NewGuid().ToString("N") + ".db") + ";Pooling=False");
        }
    }
}
