using PdfSharpCore.Drawing;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Windows.Forms;
using TreasureHunt;
using KtimaStatement.LayerClasses;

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
