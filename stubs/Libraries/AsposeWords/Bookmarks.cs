// Stand-in for Aspose.Words (a paid library not available here); the work is done through
// DocumentFormat.OpenXml. A bookmark is a w:bookmarkStart / w:bookmarkEnd pair with the same id;
// its text is the runs between the two, in document order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public class Range
    {
        private readonly Document _document;

        internal Range(Document document)
        {
            _document = document;
        }

        public BookmarkCollection Bookmarks
        {
            get { return new BookmarkCollection(_document); }
        }
    }

    public class BookmarkCollection : IEnumerable<Bookmark>
    {
        private readonly List<Bookmark> _bookmarks = new List<Bookmark>();

        internal BookmarkCollection(Document document)
        {
            foreach (OpenXmlPartRootElement story in document.Stories())
            {
                foreach (W.BookmarkStart start in story.Descendants<W.BookmarkStart>())
                {
                    if (start.Name != null && !string.IsNullOrEmpty(start.Name.Value))
                    {
                        _bookmarks.Add(new Bookmark(start, story));
                    }
                }
            }
        }

        /// <summary>The bookmark of that name (names are not case-sensitive), or null.</summary>
        public Bookmark this[string bookmarkName]
        {
            get { return _bookmarks.FirstOrDefault(b => string.Equals(b.Name, bookmarkName, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator<Bookmark> GetEnumerator()
        {
            return _bookmarks.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Bookmark
    {
        private readonly W.BookmarkStart _start;
        private readonly OpenXmlElement _story;

        internal Bookmark(W.BookmarkStart start, OpenXmlElement story)
        {
            _start = start;
            _story = story;
        }

        public string Name
        {
            get { return _start.Name.Value; }
        }

        internal W.BookmarkStart Start
        {
            get { return _start; }
        }

        /// <summary>
        /// Paragraph ends add nothing in this stub, so text that spans paragraphs comes back
        /// joined. Aspose.Words instead includes a paragraph break character (\r) for each
        /// paragraph end within the range.
        /// </summary>
        public string Text
        {
            get
            {
                StringBuilder text = new StringBuilder();
                foreach (OpenXmlElement element in Inside())
                {
                    if (element is W.Text)
                    {
                        text.Append(element.InnerText);
                    }
                    else if (element is W.TabChar)
                    {
                        text.Append('\t');
                    }
                    else if (element is W.Break)
                    {
                        W.Break brk = (W.Break)element;
                        text.Append(brk.Type != null && brk.Type.Value == W.BreakValues.Page ? '\f' : '\v');
                    }
                }
                return text.ToString();
            }
            set
            {
                List<OpenXmlElement> inside = Inside();
                W.Run first = inside.OfType<W.Run>().FirstOrDefault() ?? _start.ElementsBefore().OfType<W.Run>().LastOrDefault();
                W.RunProperties format = first == null || first.RunProperties == null ? null : (W.RunProperties)first.RunProperties.CloneNode(true);

                W.BookmarkEnd end = End();
                HashSet<OpenXmlElement> holdsEnd = new HashSet<OpenXmlElement>(end == null ? Enumerable.Empty<OpenXmlElement>() : end.Ancestors());
                OpenXmlElement removed = null;
                foreach (OpenXmlElement element in inside)
                {
                    if ((element is W.Run || element is W.Paragraph || element is W.Table) && !holdsEnd.Contains(element)
                        && (removed == null || !element.Ancestors().Contains(removed)))
                    {
                        removed = element;
                        OpenXmlElement parent = element.Parent;
                        element.Remove();
                        if (parent is W.TableCell && !parent.Elements<W.Paragraph>().Any())
                        {
                            parent.AppendChild(new W.Paragraph());
                        }
                    }
                }

                W.Run run = NewRun(value, format);
                if (_start.Ancestors<W.Paragraph>().Any() || end == null)
                {
                    _start.InsertAfterSelf(run);
                    return;
                }
                List<OpenXmlElement> order = _story.Descendants().ToList();
                W.Paragraph next = order.Skip(order.IndexOf(_start)).OfType<W.Paragraph>().FirstOrDefault();
                if (next == null || order.IndexOf(end) < order.IndexOf(next))
                {
                    end.InsertBeforeSelf(new W.Paragraph(run));
                }
                else if (next.ParagraphProperties != null)
                {
                    next.ParagraphProperties.InsertAfterSelf(run);
                }
                else
                {
                    next.PrependChild(run);
                }
            }
        }

        /// <summary>Sets the colour of every run of the bookmark (Color.Empty: automatic).</summary>
        internal void SetColor(Color color)
        {
            string value = color.IsEmpty ? "auto" : string.Format("{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
            foreach (W.Run run in Inside().OfType<W.Run>())
            {
                if (run.RunProperties == null)
                {
                    run.PrependChild(new W.RunProperties());
                }
                run.RunProperties.Color = new W.Color { Val = value };
            }
        }

        private W.BookmarkEnd End()
        {
            string id = _start.Id == null ? null : _start.Id.Value;
            return _story.Descendants<W.BookmarkEnd>().FirstOrDefault(e => e.Id != null && e.Id.Value == id);
        }

        /// <summary>The elements between the start and the end of the bookmark, in document order.</summary>
        private List<OpenXmlElement> Inside()
        {
            List<OpenXmlElement> order = _story.Descendants().ToList();
            int from = order.IndexOf(_start);
            W.BookmarkEnd end = End();
            int to = end == null ? -1 : order.IndexOf(end);
            return from < 0 || to <= from ? new List<OpenXmlElement>() : order.GetRange(from + 1, to - from - 1);
        }

        private static W.Run NewRun(string value, W.RunProperties format)
        {
            W.Run run = new W.Run();
            if (format != null)
            {
                run.AppendChild(format);
            }
            string[] lines = (value ?? "").Replace("\r\n", "\n").Split('\n', '\r', '\v');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                {
                    run.AppendChild(new W.Break());
                }
                if (lines[i].Length > 0)
                {
                    run.AppendChild(new W.Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
                }
            }
            return run;
        }
    }
}
