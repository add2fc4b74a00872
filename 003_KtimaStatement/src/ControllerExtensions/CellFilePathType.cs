/*
 * Two-state tag for whether a grid cell's file path exists; FileNotFound is 0, making it the
 * default.
 */
namespace KtimaStatement.ControllerExtensions
{
    internal enum CellFilePathType
    {
        FileNotFound = 0,
        FileFound
    }
}
