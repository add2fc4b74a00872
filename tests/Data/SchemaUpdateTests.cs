#if KTIMA
using System;
using System.Linq;
using GallaLia;
using KtimaStatement;
using Xunit;

namespace Tests.Data
{
    public class SchemaUpdateTests
    {
        static DBINFO Current(KtimaStatementEntities context) => context.DBINFO.Single(x => x.ValidTo == null);

        [Fact]
        public void FirstStartCreatesSchemaAndSeedAtCurrentVersionAndSecondStartChangesNothing()
        {
            var file = TestDb.NewFile();
            using (var context = TestDb.Open(file))
            {
                context.Database.Connection.Open();
                context.ApplyDatabaseUpdates();
                Assert.Equal("1.0.1.0", Current(context).SchemaVersion);
                Assert.Single(context.LUT_PERIF_EN, x => x.name == "ΑΝΑΤΟΛΙΚΗΣ ΑΤΤΙΚΗΣ");
                var user = context.PERSON.First(x => x.person_id == 12 && x.group_id == 10);
                Assert.True(GeoEncryption.ArePasswordsEqual(user.pwd, user.salt, "admin"));
            }
            using (var context = TestDb.Open(file))
            {
                var rows = context.DBINFO.Count();
                context.ApplyDatabaseUpdates();
                Assert.Equal(rows, context.DBINFO.Count());
                Assert.Equal("1.0.1.0", Current(context).SchemaVersion);
            }
        }

        [Theory]
        [InlineData("1.0.1.0", "1.0.1.0", SchemaVersionComparison.Equal)]
        [InlineData("2.0.0.0", "1.9.9.9", SchemaVersionComparison.Greater)]
        [InlineData("1.0.0.9", "1.0.1.0", SchemaVersionComparison.Smaller)]
        [InlineData("1.0.1.1", "1.0.1.0", SchemaVersionComparison.Greater)]
        public void CompareDecidesOnTheFirstDifferingPart(string a, string b, SchemaVersionComparison expected) =>
            Assert.Equal(expected, DBINFO.Compare(DBINFO.SchemaVersionFromString(a), DBINFO.SchemaVersionFromString(b)));

        [Fact]
        public void OlderDatabaseRunsOnlyTheScriptsAboveItsVersionAndRecordsTheNewOne()
        {
            var file = TestDb.NewFile();
            using (var context = TestDb.Open(file))
            {
                // A database of the 1.0.0.0 start: its one script in, at 1.0.0.0; running that script again would fail
                // on existing tables.
                context.Database.ExecuteSqlCommand(KtimaStatement.Properties.Resources.DBINFO_CREATE_TABLE);
                context.Database.ExecuteSqlCommand(KtimaStatement.Properties.Resources.Update_1_0_0_0);
                Current(context).Major = 1;
                context.SaveChanges();
                var rows = context.DBINFO.Count();

                context.ApplyDatabaseUpdates();

                Assert.Equal("1.0.1.0", Current(context).SchemaVersion);
                Assert.Equal(rows + 1, context.DBINFO.Count());
                Assert.Single(context.DBINFO, x => x.ValidTo != null && x.Major == 1);
                Assert.Empty(context.PROP.Where(x => x.transferable_area != null));   // a 1.0.1.0 column
            }
        }

        [Fact]
        public void NewerDatabaseStopsTheStart()
        {
            var file = TestDb.Create();
            using (var context = TestDb.Open(file))
            {
                Current(context).Minor = 2;
                context.SaveChanges();
                Assert.Throws<NotSupportedException>(() => context.ApplyDatabaseUpdates());
            }
        }
    }
}
#endif
