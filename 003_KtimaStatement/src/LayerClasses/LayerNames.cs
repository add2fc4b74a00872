/*
 * Lists layer kinds, each with an explicit integer value.
 */
namespace KtimaStatement.LayerClasses
{
    #region LayerNames ENUM
    public enum LayerNames
    {
        POLYGON = 1,
        PIN = 2,
        SHAPE = 3,
        DXF = 4,
        TILE = 5,
        BACKGROUND = 6,
        POLYGON_PIN = 7,
        /// <summary>
        /// Jumps to 11, so 8 through 10 are unused.
        /// </summary>
        KML_KMZ_ELEMENT = 11
    };
    #endregion
}
