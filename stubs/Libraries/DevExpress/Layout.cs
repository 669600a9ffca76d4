// Stand-in for the DevExpress WinForms layout control (a paid library not available here), built on
// Windows Forms: hosts the controls of its root group's items, one below the other, sharing its
// client area with a small indent.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem
    {
        public string Name { get; set; }

        public Point Location { get; set; }

        public bool TextVisible { get; set; }

        internal LayoutControlGroup Parent { get; set; }

        internal void Changed()
        {
            if (Parent != null && Parent.Owner != null)
                Parent.Owner.Arrange();
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;

        public Size TextSize { get; set; }

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                Changed();
            }
        }
    }

    public class LayoutItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup group;

        internal LayoutItemCollection(LayoutControlGroup group)
        {
            this.group = group;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            item.Parent = group;
            base.InsertItem(index, item);
            item.Changed();
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup()
        {
            Items = new LayoutItemCollection(this);
        }

        public LayoutItemCollection Items { get; private set; }

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public bool GroupBordersVisible { get; set; }

        internal LayoutControl Owner { get; set; }
    }

    public class LayoutControl : Control
    {
        private const int Indent = 2;
        private LayoutControlGroup root;

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                root = value;
                root.Owner = this;
                Arrange();
            }
        }

        internal void Arrange()
        {
            if (root == null)
                return;
            Control[] hosted = root.Items.OfType<LayoutControlItem>().Where(i => i.Control != null).Select(i => i.Control).ToArray();
            int top = Indent;
            for (int i = 0; i < hosted.Length; i++)
            {
                if (hosted[i].Parent != this)
                    Controls.Add(hosted[i]);
                int height = (ClientSize.Height - Indent - top) / (hosted.Length - i);
                hosted[i].Bounds = new Rectangle(Indent, top, Math.Max(0, ClientSize.Width - 2 * Indent), Math.Max(0, height - Indent));
                top += height;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Arrange();
        }
    }
}
