// Stand-in for Aspose.Words (a paid library not available here); the work is done through
// DocumentFormat.OpenXml. The nodes the callers read: the tables of a document (w:tbl), their rows
// (w:tr) and cells (w:tc), and a node's text as plain text (each paragraph ending with \r\n).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Aspose.Words
{
    public abstract class Node
    {
        internal Node(OpenXmlElement element)
        {
            Element = element;
        }

        internal OpenXmlElement Element { get; private set; }

        public string ToString(SaveFormat saveFormat)
        {
            StringBuilder text = new StringBuilder();
            foreach (W.Paragraph paragraph in Element.Descendants<W.Paragraph>())
            {
                text.Append(paragraph.InnerText).Append("\r\n");
            }
            return text.ToString();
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
