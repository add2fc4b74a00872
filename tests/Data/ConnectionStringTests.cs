#if KTIMA
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KtimaStatement;
using Newtonsoft.Json;
using Tests.Helpers;
using Xunit;

namespace Tests.Data
{
    /// <summary>db.json lies next to the test assembly while one of these runs, so they run alone.</summary>
    [CollectionDefinition(nameof(DbJsonNextToProgram), DisableParallelization = true)]
    public class DbJsonNextToProgram { }

    [Collection(nameof(DbJsonNextToProgram))]
    public class ConnectionStringTests
    {
        static readonly string DbJson = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db.json");

        static T WithDbJson<T>(string text, Func<KtimaStatementEntities, T> use)
        {
            if (text != null)
                File.WriteAllText(DbJson, text);
            try
            {
                using (var context = new KtimaStatementEntities())
                {
                    context.SetupConnectionString();
                    return use(context);
                }
            }
            finally
            {
                File.Delete(DbJson);
            }
        }

        [Fact]
        public void WithoutDbJsonTheConfiguredFileNextToTheProgramIsUsed() =>
            Assert.Equal("data source=|DataDirectory|ktima.db;foreign keys=True", WithDbJson(null, c => c.Database.Connection.ConnectionString));

        [Fact]
        public void DbJsonNamesTheFolderAndFileOfTheDatabase()
        {
            var file = TestDb.NewFile();
            var json = JsonConvert.SerializeObject(new { server = Path.GetDirectoryName(file), port = 0, username = "", password = "", catalog = Path.GetFileName(file) });

            var version = WithDbJson(json, c =>
            {
                c.ApplyDatabaseUpdates();
                return c.DBINFO.Single(x => x.ValidTo == null).SchemaVersion;
            });

            Assert.Equal("1.0.1.0", version);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void DbJsonThatIsNotJsonIsRefused()
        {
            var error = Assert.Throws<ArgumentException>(() => WithDbJson("server=/tmp;catalog=ktima.db", c => 0));
            Assert.Contains("not in accepted format", error.Message);
        }

        [Fact]
        public void AStartWhoseConnectionFailsHasFirstTriedTheAwsRuleThatOpensTheDatabasePort()
        {
            KtimaStatement.Properties.Settings.Default.AwsManagerReply = "";
            File.WriteAllText(DbJson, "server=/tmp;catalog=ktima.db");
            try
            {
                using (var dialogs = new Dialogs(DialogResult.OK))
                {
                    typeof(KtimaStatementEntities).Assembly.GetType("KtimaStatement.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                    Assert.Contains(dialogs.Texts, t => t.StartsWith("Servier Connection failure"));
                }
            }
            finally
            {
                File.Delete(DbJson);
            }
            // moto has no group of the program's placeholder id: the rule was tried and its failure kept for the window
            Assert.Contains("Problem in updating ip", KtimaStatement.Properties.Settings.Default.AwsManagerReply);
        }
    }
}
#endif
