using SharpMap.Layers;

namespace KtimaStatement.LayerClasses
{
    /// <summary>
    /// Pairs a tile layer with the template string it was built from, so the template stays
    /// available after the layer is created.
    /// </summary>
    public class CustomTileLayer 
    {
            /// <summary>
            /// Tile layer
            /// </summary>
            public TileLayer Layer { get; set; }
            /// <summary>
            /// Template string
            /// </summary>
            public string Template { get; set; }

            /// <summary>
            /// Κλάση range tile layers
            /// </summary>
            /// <param name="layer">Layer Τύπου tile</param>
            /// <param name="template">Template string</param>
            public CustomTileLayer(TileLayer layer, string template)
            {
                Layer = layer;
                Template = template;
            }

        }
    }
