// Stand-in for Aspose.Words (a paid library not available here); the work is done through
// DocumentFormat.OpenXml. The nodes the callers read: the tables of a document (w:tbl), their rows
// (w:tr) and cells (w:tc), and a node's text as plain text (each paragraph ending with \r\n); and
// the nodes right in the body (w:p, w:tbl, ...) and a paragraph's outline level, to remove them from
// a clone. The body is one section here: a section break (w:sectPr in a paragraph) stays in its paragraph.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public class Node
    {
        internal Node(OpenXmlElement element)
        {
            Element = element;
        }

        internal OpenXmlElement Element { get; private set; }

        public string ToString(SaveFormat saveFormat)
        {
            StringBuilder text = new StringBuilder();
            foreach (W.Paragraph paragraph in Element is W.Paragraph ? new[] { (W.Paragraph)Element } : Element.Descendants<W.Paragraph>())
            {
                text.Append(paragraph.InnerText).Append("\r\n");
            }
            return text.ToString();
        }

        public void Remove()
        {
            Element.Remove();
        }
    }

    /// <summary>Nodes of one kind, in document order.</summary>
    public class NodeCollection<T> : IEnumerable<T> where T : Node
    {
        private readonly List<T> _nodes;

        internal NodeCollection(IEnumerable<T> nodes)
        {
            _nodes = nodes.ToList();
        }

        public int Count
        {
            get { return _nodes.Count; }
        }

        public T this[int index]
        {
            get { return _nodes[index]; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class NodeCollection : NodeCollection<Node>
    {
        internal NodeCollection(IEnumerable<Node> nodes)
            : base(nodes)
        {
        }
    }

    public partial class Document
    {
        /// <summary>The tables of the main text in document order (isDeep: also the tables inside tables).</summary>
        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            IEnumerable<W.Table> tables = isDeep ? Body.Descendants<W.Table>() : Body.Elements<W.Table>();
            return new NodeCollection(tables.Select(t => (Node)new Tables.Table(t)));
        }

        public NodeCollection<Section> Sections
        {
            get { return new NodeCollection<Section>(new[] { new Section(Body) }); }
        }

        public Document Clone()
        {
            return new Document(ToArray(), ".docx");
        }
    }

    public class Section : Node
    {
        internal Section(W.Body body)
            : base(body)
        {
        }

        public Body Body
        {
            get { return new Body((W.Body)Element); }
        }
    }

    public class Body : Node
    {
        internal Body(W.Body body)
            : base(body)
        {
        }

        /// <summary>The nodes right in the body (the callers ask for NodeType.Any, not deep); the closing w:sectPr is not a node.</summary>
        public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep)
        {
            return new NodeCollection(Element.Elements().Where(e => !(e is W.SectionProperties)).Select(e => e is W.Paragraph
                ? new Paragraph((W.Paragraph)e) : e is W.Table ? new Tables.Table((W.Table)e) : new Node(e)));
        }
    }

    public class Paragraph : Node
    {
        internal Paragraph(W.Paragraph paragraph)
            : base(paragraph)
        {
        }

        /// <summary>Its outline level: the paragraph's own w:outlineLvl, else its style's (through w:basedOn).</summary>
        public ParagraphFormat ParagraphFormat
        {
            get
            {
                W.ParagraphProperties properties = ((W.Paragraph)Element).ParagraphProperties;
                W.OutlineLevel level = properties == null ? null : properties.OutlineLevel;
                W.Document document = Element.Ancestors<W.Document>().FirstOrDefault();
                StyleDefinitionsPart part = document == null ? null : document.MainDocumentPart.StyleDefinitionsPart;
                string styleId = properties == null || properties.ParagraphStyleId == null ? null : (string)properties.ParagraphStyleId.Val;
                for (int depth = 0; level == null && styleId != null && part != null && part.Styles != null && depth < 10; depth++)
                {
                    W.Style style = part.Styles.Elements<W.Style>().FirstOrDefault(s => s.StyleId == styleId);
                    level = style == null || style.StyleParagraphProperties == null ? null : style.StyleParagraphProperties.OutlineLevel;
                    styleId = style == null || style.BasedOn == null ? null : (string)style.BasedOn.Val;
                }
                int value = level == null || level.Val == null ? 9 : level.Val.Value;
                return new ParagraphFormat { OutlineLevel = value >= 0 && value < 9 ? (OutlineLevel)value : OutlineLevel.BodyText };
            }
        }
    }
}

namespace Aspose.Words.Tables
{
    public class Table : Node
    {
        internal Table(W.Table table)
            : base(table)
        {
        }

        public RowCollection Rows
        {
            get { return new RowCollection(Element.Elements<W.TableRow>().Select(r => new Row(r))); }
        }
    }

    public class Row : Node
    {
        internal Row(W.TableRow row)
            : base(row)
        {
        }

        public CellCollection Cells
        {
            get { return new CellCollection(Element.Elements<W.TableCell>().Select(c => new Cell(c))); }
        }
    }

    public class Cell : Node
    {
        internal Cell(W.TableCell cell)
            : base(cell)
        {
        }
    }

    public class RowCollection : NodeCollection<Row>
    {
        internal RowCollection(IEnumerable<Row> rows)
            : base(rows)
        {
        }
    }

    public class CellCollection : NodeCollection<Cell>
    {
        internal CellCollection(IEnumerable<Cell> cells)
            : base(cells)
        {
        }
    }
}
