// Stand-in for the SqlServerTypes package's loader of the SQL Server spatial native libraries.
// Nothing to load: geometry is handled by the SQLite spatial stand-in.
namespace SqlServerTypes
{
    public static class Utilities
    {
        public static void LoadNativeAssemblies(string rootApplicationPath) { }
    }
}
