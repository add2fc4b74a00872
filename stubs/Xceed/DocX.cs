// Stands in for Xceed.Words.NET (DocX): Load, the 10-argument ReplaceText, SaveAs and Dispose, done over
// DocumentFormat.OpenXml. Text is replaced in the body (tables included), headers and footers, also where Word has
// split the searched text over several runs of one paragraph.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Xceed.Words.NET
{
    public enum MatchFormattingOptions { ExactMatch, SubsetMatch }

    /// <summary>Run formatting to apply or to match; the project passes none, so any run matches and keeps its own.</summary>
    public class Formatting { }

    public class DocX : IDisposable
    {
        private readonly MemoryStream _stream = new MemoryStream();
        private readonly WordprocessingDocument _document;

        private DocX(byte[] content)
        {
            _stream.Write(content, 0, content.Length);
            _document = WordprocessingDocument.Open(_stream, true);
        }

        /// <summary>Reads the whole file into memory; the file itself is not kept open.</summary>
        public static DocX Load(string filename) => new DocX(File.ReadAllBytes(filename));

        public void ReplaceText(string searchValue, string newValue, bool trackChanges, RegexOptions options, Formatting newFormatting,
            Formatting matchFormatting, MatchFormattingOptions fo, bool escapeRegEx, bool useRegExSubstitutions, bool removeEmptyParagraph)
        {
            var regex = new Regex(escapeRegEx ? Regex.Escape(searchValue) : searchValue, options);
            var main = _document.MainDocumentPart;
            var roots = new OpenXmlElement[] { main.Document }
                .Concat(main.HeaderParts.Select(p => p.Header))
                .Concat(main.FooterParts.Select(p => p.Footer));
            foreach (var paragraph in roots.SelectMany(r => r.Descendants<W.Paragraph>()).ToList())
                Replace(paragraph, regex, newValue ?? string.Empty, useRegExSubstitutions, removeEmptyParagraph);
        }

        private static void Replace(W.Paragraph paragraph, Regex regex, string newValue, bool substitutions, bool removeEmpty)
        {
            // The paragraph's own texts (not those of a paragraph nested in a text box), as one string.
            var texts = paragraph.Descendants<W.Text>().Where(t => t.Ancestors<W.Paragraph>().First() == paragraph).ToList();
            var starts = new int[texts.Count];
            for (int i = 1; i < texts.Count; i++) starts[i] = starts[i - 1] + texts[i - 1].Text.Length;
            var ends = texts.Select((t, i) => starts[i] + t.Text.Length).ToArray();
            var matches = regex.Matches(string.Concat(texts.Select(t => t.Text))).Cast<Match>().Where(m => m.Length > 0).ToList();
            if (matches.Count == 0) return;

            // Last match first, so the offsets of the earlier ones stay valid; the replacement goes into the text
            // where the match starts and the rest of the match is cut from the texts it spans.
            foreach (var match in Enumerable.Reverse(matches))
            {
                var replacement = substitutions ? match.Result(newValue) : newValue;
                var first = true;
                for (int i = 0; i < texts.Count; i++)
                {
                    int from = Math.Max(match.Index, starts[i]), to = Math.Min(match.Index + match.Length, ends[i]);
                    if (from >= to) continue;
                    var text = texts[i].Text.Remove(from - starts[i], to - from);
                    texts[i].Text = first ? text.Insert(from - starts[i], replacement) : text;
                    texts[i].Space = SpaceProcessingModeValues.Preserve;
                    first = false;
                }
            }

            // A paragraph left without text goes, unless it is the last one where Word needs a paragraph.
            if (removeEmpty && texts.All(t => t.Text.Length == 0) && paragraph.Parent.Elements<W.Paragraph>().Count() > 1)
                paragraph.Remove();
        }

        public void SaveAs(string filename)
        {
            using (var file = File.Create(filename))
                _document.Clone(file).Dispose();
        }

        public void Dispose()
        {
            _document.Dispose();
            _stream.Dispose();
        }
    }
}
