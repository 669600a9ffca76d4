// Stand-in for Aspose.Words (a paid library not available here); the work is done through
// DocumentFormat.OpenXml. The builder only moves to a bookmark; setting Font.Color then colours the
// runs of that bookmark.
using System.Drawing;

namespace Aspose.Words
{
    public class DocumentBuilder
    {
        private readonly Document _document;

        public DocumentBuilder(Document doc)
        {
            _document = doc;
            Font = new Font(this);
        }

        public Font Font { get; private set; }

        internal Bookmark CurrentBookmark { get; private set; }

        public bool MoveToBookmark(string bookmarkName, bool isStart, bool isAfter)
        {
            CurrentBookmark = _document.Range.Bookmarks[bookmarkName];
            return CurrentBookmark != null;
        }
    }

    public class Font
    {
        private readonly DocumentBuilder _builder;
        private Color _color = Color.Empty;

        internal Font(DocumentBuilder builder)
        {
            _builder = builder;
        }

        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
                if (_builder.CurrentBookmark != null)
                {
                    _builder.CurrentBookmark.SetColor(value);
                }
            }
        }
    }
}
