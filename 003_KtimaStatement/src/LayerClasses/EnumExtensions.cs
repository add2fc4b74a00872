using System;
using System.Linq;

namespace KtimaStatement.LayerClasses
{
    public class LayerTypeMetadata : Attribute
    {
        /// <summary>
        /// Metadata για απεικόνιση σε layer
        /// </summary>
        public Type LayerType { get; }
        /// <summary>
        /// LayerType stays null unless the type is a class implementing SharpMap's ILayer, so
        /// callers of GetLayerType must handle null; NONE gives a null type for no background.
        /// </summary>
        public LayerTypeMetadata(Type type)
        {
            if (type != null && type.IsClass)
            {
                if (type.GetInterfaces().Any(t => t == typeof(SharpMap.Layers.ILayer)))
                {
                    LayerType = type;
                }
            }
        }
    }

    public static class EnumExtensions
    {
        public static Type GetLayerType(this BackgroundLayers layerType)
            {
            // Throws if the enum member carries no LayerTypeMetadata attribute, or if the value is
            // not a named member of BackgroundLayers.
            var metadata = (LayerTypeMetadata)typeof(BackgroundLayers).GetMember(layerType.ToString())[0].GetCustomAttributes(typeof(LayerTypeMetadata), false)[0];
            return metadata.LayerType;
            }
        }
    }
