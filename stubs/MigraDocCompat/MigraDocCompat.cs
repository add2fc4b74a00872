// Stands in for the members of MigraDoc/PDFsharp (GDI build) that 003's Documents call and MigraDocCore 1.3.67
// lacks: PdfFontEmbedding, PdfDocumentRenderer(bool, PdfFontEmbedding), Section/Paragraph.AddImage(string),
// TextMeasurement(Font); plus Init(), the start-up setup MigraDocCore needs to render under Mono.
using System.IO;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using PdfSharpCore.Drawing;
using PdfSharpCore.Fonts;
using PdfSharpCore.Utils;
using SixLabors.ImageSharp.PixelFormats;
using ImageSource = MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes.ImageSource;

namespace PdfSharpCore.Pdf
{
    /// <summary>PDFsharp's font embedding choice; PdfSharpCore always embeds the glyphs it uses.</summary>
    public enum PdfFontEmbedding { Default }
}

namespace KtimaStatement.Documents
{
    /// <summary>MigraDoc's renderer with its (unicode, fontEmbedding) constructor; PdfSharpCore writes unicode text.</summary>
    public class PdfDocumentRenderer : MigraDocCore.Rendering.PdfDocumentRenderer
    {
        public PdfDocumentRenderer(bool unicode, PdfSharpCore.Pdf.PdfFontEmbedding fontEmbedding) : base(unicode) { }
    }

    /// <summary>MigraDoc's TextMeasurement(Font): measures on a PdfSharpCore measuring context.</summary>
    public class TextMeasurement
    {
        private readonly MigraDocCore.DocumentObjectModel.TextMeasurement _measurement;

        public TextMeasurement(Font font)
        {
            var graphics = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
            _measurement = new MigraDocCore.DocumentObjectModel.TextMeasurement(graphics, font);
        }

        public XSize MeasureString(string text, UnitType unitType) => _measurement.MeasureString(text, unitType);
    }

    public static class MigraDocCompat
    {
        private const string FontFolder = "/usr/share/fonts/truetype/dejavu/";
        private static bool _initialized;

        public static Image AddImage(this Section section, string fileName) => section.AddImage(ImageSource.FromFile(fileName));

        public static Image AddImage(this Paragraph paragraph, string fileName) => paragraph.AddImage(ImageSource.FromFile(fileName));

        /// <summary>Sets MigraDocCore's image loader (ImageSharp) and a font resolver over the DejaVu fonts; call once at start.</summary>
        public static void Init()
        {
            lock (FontFolder)
            {
                if (_initialized) return;
                ImageSource.ImageSourceImpl = new ImageSharpImageSource<Rgba32>();
                GlobalFontSettings.FontResolver = new DejaVuFontResolver();
                _initialized = true;
            }
        }

        /// <summary>Every family the documents ask for (Verdana, Calibri, Trebuchet MS...) is drawn with DejaVu Sans, which has Greek.</summary>
        private class DejaVuFontResolver : IFontResolver
        {
            public string DefaultFontName => "DejaVu Sans";

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) =>
                new FontResolverInfo("DejaVuSans" + (isBold ? isItalic ? "-BoldOblique" : "-Bold" : isItalic ? "-Oblique" : ""));

            public byte[] GetFont(string faceName) => File.ReadAllBytes(FontFolder + faceName + ".ttf");
        }
    }
}
