using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests.Gis
{
    /// <summary>
    /// Mono puts native libraries in the global symbol scope, and libgdal (read through the OGR stand-in for DXF)
    /// brings the system libsqlite3 with it: a SQLite.Interop.dll loaded after that binds its sqlite3_* calls there
    /// and every database open fails ("bad parameter or other API misuse"). The program always opens its database
    /// before any DXF; this keeps that order for the whole test run, whichever test comes first.
    /// </summary>
    static class NativeLoadOrder
    {
        [ModuleInitializer]
        internal static void LoadSQLiteFirst() => _ = SQLiteConnection.SQLiteVersion;
    }
}
