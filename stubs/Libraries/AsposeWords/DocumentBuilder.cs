// Stand-in for Aspose.Words (a paid library not available here); the work is done through
// DocumentFormat.OpenXml. The builder moves to a bookmark; setting Font.Color then colours the runs
// of that bookmark, and a table it builds goes after the bookmark's paragraph (at the end of the
// document when it has not moved).
using System.Drawing;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public class DocumentBuilder
    {
        private readonly Document _document;

        public DocumentBuilder(Document doc)
        {
            _document = doc;
            Font = new Font(this);
            ParagraphFormat = new ParagraphFormat();
            CellFormat = new CellFormat();
        }

        public Font Font { get; private set; }

        public ParagraphFormat ParagraphFormat { get; private set; }

        public CellFormat CellFormat { get; private set; }

        internal Bookmark CurrentBookmark { get; private set; }

        /// <summary>
        /// isStart and isAfter are ignored because the builder only records the bookmark, whereas
        /// Aspose places the cursor at the bookmark's start or end, before or after it.
        /// </summary>
        public bool MoveToBookmark(string bookmarkName, bool isStart, bool isAfter)
        {
            CurrentBookmark = _document.Range.Bookmarks[bookmarkName];
            return CurrentBookmark != null;
        }

        private W.Table _table;
        private W.TableRow _row;
        private W.TableCell _cell;

        public Tables.Table StartTable()
        {
            _table = new W.Table(new W.TableProperties(
                new W.TableWidth { Width = "5000", Type = W.TableWidthUnitValues.Pct },
                new W.TableBorders(
                    new W.TopBorder { Val = W.BorderValues.Single, Size = 4U },
                    new W.LeftBorder { Val = W.BorderValues.Single, Size = 4U },
                    new W.BottomBorder { Val = W.BorderValues.Single, Size = 4U },
                    new W.RightBorder { Val = W.BorderValues.Single, Size = 4U },
                    new W.InsideHorizontalBorder { Val = W.BorderValues.Single, Size = 4U },
                    new W.InsideVerticalBorder { Val = W.BorderValues.Single, Size = 4U })));
            OpenXmlElement paragraph = CurrentBookmark == null ? null : CurrentBookmark.Start.Ancestors<W.Paragraph>().FirstOrDefault();
            if (paragraph != null)
            {
                paragraph.InsertAfterSelf(_table);
            }
            else
            {
                W.Body body = _document.Body;
                body.InsertBefore(_table, body.Elements<W.SectionProperties>().LastOrDefault());
            }
            return new Tables.Table(_table);
        }

        public void InsertCell()
        {
            if (_row == null)
            {
                _row = _table.AppendChild(new W.TableRow());
            }
            _cell = _row.AppendChild(new W.TableCell(new W.Paragraph()));
        }

        public void Write(string text)
        {
            W.Paragraph paragraph = _cell.Elements<W.Paragraph>().Last();
            if (ParagraphFormat.Alignment == ParagraphAlignment.Center)
            {
                paragraph.ParagraphProperties = new W.ParagraphProperties(new W.Justification { Val = W.JustificationValues.Center });
            }
            paragraph.AppendChild(Run(text));
        }

        /// <summary>
        /// A paragraph of its own after the bookmark's paragraph (at the end when it has not moved).
        /// </summary>
        public void Writeln(string text)
        {
            W.Paragraph paragraph = new W.Paragraph(Run(text));
            // Each call goes straight after the bookmark's paragraph, so lines written one after
            // another come out in reverse order, unlike Aspose, whose cursor moves past what it
            // writes.
            OpenXmlElement anchor = CurrentBookmark == null ? null : CurrentBookmark.Start.Ancestors<W.Paragraph>().FirstOrDefault();
            if (anchor != null)
            {
                anchor.InsertAfterSelf(paragraph);
            }
            else
            {
                W.Body body = _document.Body;
                body.InsertBefore(paragraph, body.Elements<W.SectionProperties>().LastOrDefault());
            }
        }

        private W.Run Run(string text)
        {
            W.Run run = new W.Run(new W.Text(text ?? "") { Space = SpaceProcessingModeValues.Preserve });
            if (Font.Bold)
            {
                run.RunProperties = new W.RunProperties(new W.Bold());
            }
            return run;
        }

        public void EndRow()
        {
            _row = null;
        }

        public void EndTable()
        {
            _table = null;
        }
    }

    public class ParagraphFormat
    {
        public ParagraphAlignment Alignment { get; set; }

        public OutlineLevel OutlineLevel { get; set; }
    }

    /// <summary>
    /// The cell settings the callers make; the built tables always have single black borders.
    /// </summary>
    public class CellFormat
    {
        public CellFormat()
        {
            Borders = new Borders();
        }

        public Borders Borders { get; private set; }

        public Tables.CellMerge VerticalMerge { get; set; }

        public Tables.CellVerticalAlignment VerticalAlignment { get; set; }

        public bool WrapText { get; set; }
    }

    public class Borders
    {
        public LineStyle LineStyle { get; set; }

        public Color Color { get; set; }
    }

    public class Font
    {
        private readonly DocumentBuilder _builder;
        private Color _color = Color.Empty;

        internal Font(DocumentBuilder builder)
        {
            _builder = builder;
        }

        public bool Bold { get; set; }

        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                // This recolours the runs already inside the bookmark and leaves later text
                // uncoloured, unlike Aspose, where Font.Color applies only to text written
                // afterwards.
                _color = value;
                if (_builder.CurrentBookmark != null)
                {
                    _builder.CurrentBookmark.SetColor(value);
                }
            }
        }
    }
}
