using PdfSharp.Drawing;
using SharpMap.Base;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Windows.Forms;
using TreasureHunt;
using KtimaStatement.LayerClasses;
using SharpMap.Rendering.Symbolizer;
using static KtimaStatement.LayerClasses.DocumentLayerResolver;

namespace KtimaStatement.Documents
{
    /// <summary>
    /// Each document kind writes its own output to the PDF file name it is given.
    /// </summary>
    public interface IKtimaDocument
    {
        void GetDocument(string pdfFilename);
    }
}
