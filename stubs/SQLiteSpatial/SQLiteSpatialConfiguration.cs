// Stands in for the EF6 set-up that SQL Server brought with it (SqlProviderServices, SqlSpatialServices): registers
// the SQLite providers under both invariant names and makes SQLiteSpatialServices the default spatial services, so
// DbGeometry.PolygonFromText works before any context is made; adds DiffDays to SQLite. Named in App.config:
// <entityFramework codeConfigurationType="SQLiteSpatial.SQLiteSpatialConfiguration, Stubs">.
using System.Data.Entity;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace SQLiteSpatial
{
    public class SQLiteSpatialConfiguration : DbConfiguration
    {
        public SQLiteSpatialConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", SQLiteSpatialProviderServices.Instance);
            SetProviderServices("System.Data.SQLite.EF6", SQLiteSpatialProviderServices.Instance);
            SetDefaultSpatialServices(SQLiteSpatialServices.Instance);
            SQLiteFunction.RegisterFunction(typeof(DiffDaysFunction));
        }
    }
}
