/*
 * Contract with one method, GetDocument, which receives a PDF file name.
 */
using TreasureHunt;

namespace KtimaStatement.Documents
{
    public interface IKtimaDocument
    {
        void GetDocument(string pdfFilename);
    }
}
