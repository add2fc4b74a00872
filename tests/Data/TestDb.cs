#if KTIMA
using System;
using System.Collections.Generic;
using System.IO;
using KtimaStatement;

namespace Tests.Data
{
    /// <summary>
    /// A fresh SQLite file per test. The context is made as Program.Main makes it (the "KtimaStatementEntities"
    /// connection string of Tests.dll.config, a copy of 003's App.config); only the provider part is pointed at the
    /// test's own file, as SetupConnectionString does with the configured one. The files go when the tests end.
    /// </summary>
    static class TestDb
    {
        static readonly List<string> Files = new List<string>();

        static TestDb() => AppDomain.CurrentDomain.DomainUnload += (s, e) => Files.ForEach(File.Delete);

        public static string NewFile()
        {
            var file = Path.Combine(Path.GetTempPath(), "ktima-test-" + Guid.NewGuid().ToString("N") + ".db");
            lock (Files)
                Files.Add(file);
            return file;
        }

        public static KtimaStatementEntities Open(string file)
        {
            var context = new KtimaStatementEntities();
            context.Database.Connection.ConnectionString = "data source=" + file + ";foreign keys=True";
            return context;
        }

        /// <summary>A new database file with the schema and seed of ApplyDatabaseUpdates.</summary>
        public static string Create()
        {
            var file = NewFile();
            using (var context = Open(file))
                context.ApplyDatabaseUpdates();
            return file;
        }

        /// <summary>A context on a new database file with the schema and seed.</summary>
        public static KtimaStatementEntities NewContext() => Open(Create());
    }
}
#endif
