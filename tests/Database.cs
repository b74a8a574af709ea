using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BraveNor.LIMS.DAL.Tests
{
    /// <summary>
    /// Points the controllers' databases "Oblavan" and "OblavanInterfaceService" at new files in a
    /// temporary folder, so each test starts on empty databases.
    /// </summary>
    public static class Database
    {
        private static readonly string folder = Path.Combine(Path.GetTempPath(), "lims-tests-" + Guid.NewGuid().ToString("N"));

        public static void Fresh()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("ConnectionStrings__Oblavan", "Data Source=" + Path.Combine(folder, Guid.NewGuid().ToString("N") + ".db") + ";Pooling=False");
            Environment.SetEnvironmentVariable("ConnectionStrings__OblavanInterfaceService", "Data Source=" + Path.Combine(folder, Guid.NewGuid().ToString("N") + ".db") + ";Pooling=False");
        }
    }
}
