/*
 * Three-way schema version comparison outcome, valued -1, 0 and 1 like CompareTo's sign.
 */
namespace KtimaStatement
{
    public enum SchemaVersionComparison
    {
        Smaller = -1,
        Equal = 0,
        Greater = 1
    }
}
