#if KTIMA // needs a reference to 003_KtimaStatement; defined once 003 builds
using System;
using System.Linq;
using KtimaStatement.Documents;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Tables;
using Xunit;

namespace Tests.Documents
{
    public class DocExtensionsTests
    {
        static DocExtensionsTests() => MigraDocCompat.Init();

        private static Cell NewCell(string columnWidth, string rowHeight = "1cm")
        {
            var table = new Document().AddSection().AddTable();
            table.AddColumn(columnWidth);
            var row = table.AddRow();
            row.Height = rowHeight;
            return row.Cells[0];
        }

        private static string TextOf(Paragraph paragraph) =>
            string.Concat(paragraph.Elements.Cast<DocumentObject>().Select(e => e is Text t ? t.Content : e is Character ? "\n" : ""));

        [Fact]
        public void CellText_KeepsTenPointsWhenItFits()
        {
            var cell = NewCell("5cm");

            var paragraph = cell.AddText("Λάρισα");

            Assert.Equal(10, cell.Format.Font.Size.Point);
            Assert.Equal("Λάρισα", TextOf(paragraph));
        }

        [Fact]
        public void CellText_ShrinksBeforeCuttingAndCutsOnlyAtTheFivePointFloor()
        {
            var shrunk = NewCell("4.5cm");
            var cut = NewCell("1cm");
            const string text = "ΣΥΜΒΟΛΑΙΟΓΡΑΦΟΣ ΛΑΡΙΣΑΣ";

            var whole = shrunk.AddText(text);
            var prefix = cut.AddText(text);

            Assert.InRange(shrunk.Format.Font.Size.Point, 6, 9);
            Assert.Equal(text, TextOf(whole));
            Assert.Equal(5, cut.Format.Font.Size.Point);
            Assert.StartsWith(TextOf(prefix), text);
            Assert.InRange(TextOf(prefix).Length, 1, text.Length - 1);
        }

        [Fact]
        public void CommentText_WrapsAtTheFloorAndStopsAtTheRowHeight()
        {
            var cell = NewCell("2cm", "0.6cm");
            var comment = string.Concat(Enumerable.Repeat("σχόλιο ", 40));

            var paragraph = cell.AddText(comment, "", true);

            var lines = TextOf(paragraph).Split('\n');
            Assert.True(lines.Length > 1);
            Assert.True(string.Concat(lines).Length < comment.Trim().Length);
            Assert.Equal(LineSpacingRule.Exactly, paragraph.Format.LineSpacingRule);
        }

        [Fact]
        public void TextMakeFit_GivesTheLongestFittingPrefix()
        {
            var font = new Font("Verdana", 10);

            var fitted = DocExtensions.TextMakeFit("ΑΒΓΔΕΖΗΘΙΚΛΜΝΞΟΠΡΣΤΥΦΧΨΩ", font, "2cm");

            Assert.InRange(fitted.Length, 1, 23);
            Assert.Equal(string.Empty, DocExtensions.TextMakeFit("ΑΒΓ", font, "0.5pt"));
        }

        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 2)]
        [InlineData(3, 4)]
        public void AddLineBreaks_AddsOneMoreThanAsked(int asked, int added)
        {
            var paragraph = new Paragraph();

            paragraph.AddLineBreaks(asked);

            Assert.Equal(added, paragraph.Elements.Count);
        }

        [Theory]
        [InlineData(900, 300)]
        [InlineData(100, 30)]
        [InlineData(2, 0.6)]
        public void GridSize_IsAThirdFlooredToItsLeadingDigit(double width, double grid)
        {
            Assert.Equal(grid, MigraDocUtilities.CalculateGridSize(width), 9);
        }

        [Fact]
        public void InnerTable_PutsOneCharacterPerBoxAndDropsTheRest()
        {
            var table = MigraDocUtilities.GetInnerTable(3, "ABCD", "5mm");

            Assert.Equal(3, table.Columns.Count);
            Assert.Equal(new[] { "A", "B", "C" }, Enumerable.Range(0, 3).Select(i => TextOf((Paragraph)table.Rows[0].Cells[i].Elements[0])));
            Assert.Throws<ArgumentOutOfRangeException>(() => MigraDocUtilities.GetInnerTable(-1, "A", "5mm"));
        }
    }
}
#endif
