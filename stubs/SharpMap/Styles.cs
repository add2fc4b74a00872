// Stand-in for SharpMap.Styles and SharpMap.Rendering.Thematics: the style settings the
// callers make and the custom theme that picks a style per feature.
using System.Drawing;
using SharpMap.Data;
using SharpMap.Styles;

namespace SharpMap.Styles
{
    public interface IStyle
    {
    }

    /// <summary>How a vector layer draws: Line for lines (and outlines when EnableOutline is off), Outline and Fill for polygons, Symbol or a PointColor dot of PointSize for points.</summary>
    public class VectorStyle : IStyle
    {
        public Pen Line { get; set; } = new Pen(Color.Black, 1);
        public Pen Outline { get; set; } = new Pen(Color.Black, 1);
        public bool EnableOutline { get; set; }
        public Brush Fill { get; set; }
        public Image Symbol { get; set; }
        public Brush PointColor { get; set; } = Brushes.Red;
        public float PointSize { get; set; } = 10;
    }

    public class LabelStyle : IStyle
    {
        public Font Font { get; set; } = new Font(FontFamily.GenericSerif, 12);
        public Color ForeColor { get; set; } = Color.Black;
        public Pen Halo { get; set; }
        public float Rotation { get; set; }
    }
}

namespace SharpMap.Rendering.Thematics
{
    public interface ITheme
    {
        IStyle GetStyle(FeatureDataRow row);
    }

    public class CustomTheme : ITheme
    {
        public delegate IStyle GetStyleMethod(FeatureDataRow dr);

        private readonly GetStyleMethod _getStyle;

        public CustomTheme(GetStyleMethod getStyleMethod)
        {
            _getStyle = getStyleMethod;
        }

        public IStyle GetStyle(FeatureDataRow row) => _getStyle(row);
    }
}
