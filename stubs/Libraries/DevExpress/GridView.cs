// Stand-in for the DevExpress WinForms controls (a paid library not available here): the grid
// view that lays out, paints and hit-tests the rows of a GridControl, with its options and events,
// and edits a cell in a text box laid over it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            BandPanel = new AppearanceObject();
            FocusedRow = new AppearanceObject();
            GroupPanel = new AppearanceObject();
            HeaderPanel = new AppearanceObject();
            Row = new AppearanceObject();
            SelectedRow = new AppearanceObject();
            VertLine = new AppearanceObject();
        }

        public AppearanceObject BandPanel { get; private set; }

        public AppearanceObject FocusedRow { get; private set; }

        public AppearanceObject GroupPanel { get; private set; }

        public AppearanceObject HeaderPanel { get; private set; }

        public AppearanceObject Row { get; private set; }

        public AppearanceObject SelectedRow { get; private set; }

        public AppearanceObject VertLine { get; private set; }
    }

    public class GridOptionsView
    {
        public GridOptionsView()
        {
            ShowColumnHeaders = true;
            ShowDetailButtons = true;
            ShowGroupPanel = true;
        }

        public bool AllowCellMerge { get; set; }

        public bool ShowColumnHeaders { get; set; }

        public DefaultBoolean ColumnHeaderAutoHeight { get; set; }

        public bool RowAutoHeight { get; set; }

        public bool ShowDetailButtons { get; set; }

        /// <summary>
        /// This stub never reads ShowGroupPanel and never draws a group panel. In DevExpress, true
        /// shows the group panel above the column headers.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        public DefaultBoolean ShowHorizontalLines { get; set; }
    }

    public class GridOptionsBehavior
    {
        public GridOptionsBehavior()
        {
            Editable = true;
        }

        public bool Editable { get; set; }
    }

    public class GridOptionsSelection
    {
        public GridOptionsSelection()
        {
            EnableAppearanceFocusedRow = true;
        }

        public bool EnableAppearanceFocusedCell { get; set; }

        public bool EnableAppearanceFocusedRow { get; set; }
    }

    public class GridOptionsCustomization
    {
        public GridOptionsCustomization()
        {
            AllowSort = true;
        }

        public bool AllowSort { get; set; }
    }

    public class GridOptionsMenu
    {
        public GridOptionsMenu()
        {
            EnableGroupPanelMenu = true;
        }

        public bool EnableGroupPanelMenu { get; set; }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public AppearanceObject Appearance { get; private set; }
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        internal CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        internal RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        public int RowHandle { get; private set; }

        public IndicatorObjectInfoArgs Info { get; private set; }
    }

    public class GridView : BaseView
    {
        internal static readonly Color LineColor = Color.FromArgb(221, 221, 221);
        internal static readonly Color PanelColor = Color.FromArgb(245, 246, 248);
        private int focusedRowHandle = -1;
        private TextBox activeEditor;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            Appearance = new GridViewAppearances();
            OptionsView = new GridOptionsView();
            OptionsBehavior = new GridOptionsBehavior();
            scrollInfo = new DevExpress.XtraGrid.Scrolling.ScrollInfo(this);
            OptionsSelection = new GridOptionsSelection();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            ColumnPanelRowHeight = -1;
            IndicatorWidth = -1;
            RowHeight = -1;
        }

        public GridColumnCollection Columns { get; private set; }

        public GridViewAppearances Appearance { get; private set; }

        public GridOptionsView OptionsView { get; private set; }

        public GridOptionsBehavior OptionsBehavior { get; private set; }

        public GridOptionsSelection OptionsSelection { get; private set; }

        public GridOptionsCustomization OptionsCustomization { get; private set; }

        public GridOptionsMenu OptionsMenu { get; private set; }

        public int ColumnPanelRowHeight { get; set; }

        public int FixedLineWidth { get; set; }

        public string GroupPanelText { get; set; }

        public int GroupRowHeight { get; set; }

        public int IndicatorWidth { get; set; }

        public int RowHeight { get; set; }

        public int ViewCaptionHeight { get; set; }

        public event EventHandler<RowCellStyleEventArgs> RowCellStyle;

        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public event RowCellCustomDrawEventHandler CustomDrawCell;

        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

        public event CellValueChangedEventHandler CellValueChanged;

        public event MouseEventHandler MouseMove;

        public int RowCount
        {
            get
            {
                IList list = List;
                return list != null ? list.Count : 0;
            }
        }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                int count = RowCount;
                int handle = count == 0 ? -1 : Math.Max(0, Math.Min(value, count - 1));
                if (handle == focusedRowHandle)
                    return;
                focusedRowHandle = handle;
                MakeRowVisible(handle);
                if (GridControl != null)
                    GridControl.Invalidate();
            }
        }

        public GridColumn FocusedColumn { get; set; }

        /// <summary>
        /// Opens a text editor over the focused cell when the view and the column allow editing.
        /// </summary>
        public void ShowEditor()
        {
            CloseEditor();
            GridColumn column = FocusedColumn;
            if (!OptionsBehavior.Editable || column == null || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly
                || column.ColumnEdit is RepositoryItemHyperLinkEdit)
                return;
            Rectangle bounds = CellBounds(focusedRowHandle, column);
            if (bounds.IsEmpty)
                return;
            // This stub always edits in a plain TextBox, made multiline only for memo columns.
            // DevExpress instead opens the in-place editor of the cell's repository item, which
            // can be a check box, a combo box or another editor.
            TextBox editor = new TextBox();
            editor.Multiline = column.ColumnEdit is RepositoryItemMemoEdit;
            editor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            editor.Font = GetCellAppearance(focusedRowHandle, column).Font;
            editor.Bounds = Rectangle.Inflate(bounds, -2, -2);
            editor.Text = Convert.ToString(GetRowCellValue(focusedRowHandle, column));
            editor.Tag = focusedRowHandle;
            editor.Leave += (s, e) => CloseEditor();
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && !editor.Multiline)
                    CloseEditor();
            };
            activeEditor = editor;
            GridControl.Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>
        /// Writes the open editor's text to its cell (raising CellValueChanged when it changed) and
        /// closes the editor.
        /// </summary>
        public void CloseEditor()
        {
            TextBox editor = activeEditor;
            if (editor == null)
                return;
            activeEditor = null;
            int rowHandle = (int)editor.Tag;
            string text = editor.Text;
            GridColumn column = FocusedColumn;
            GridControl.Controls.Remove(editor);
            editor.Dispose();
            if (column == null || rowHandle < 0 || rowHandle >= RowCount
                || Convert.ToString(GetRowCellValue(rowHandle, column)) == text)
                return;
            object row = List[rowHandle];
            System.Data.DataRowView rowView = row as System.Data.DataRowView;
            if (rowView != null)
                rowView.Row[column.FieldName] = text;
            else
                TypeDescriptor.GetProperties(row).Find(column.FieldName, false).SetValue(row, text);
            CellValueChangedEventHandler handler = CellValueChanged;
            if (handler != null)
                handler(this, new CellValueChangedEventArgs(rowHandle, column, text));
            GridControl.Invalidate();
        }

        public void RefreshData()
        {
            if (GridControl != null)
                GridControl.LayoutChanged();
        }

        public void MoveFirst()
        {
            FocusedRowHandle = 0;
        }

        public void MovePrev()
        {
            if (focusedRowHandle > 0)
                FocusedRowHandle = focusedRowHandle - 1;
        }

        public void MoveNext()
        {
            FocusedRowHandle = focusedRowHandle + 1;
        }

        public void MoveLast()
        {
            FocusedRowHandle = RowCount - 1;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            IList list = List;
            if (list == null || column == null || rowHandle < 0 || rowHandle >= list.Count)
                return null;
            object row = list[rowHandle];
            if (row == null || string.IsNullOrEmpty(column.FieldName))
                return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(column.FieldName, false);
            return property != null ? property.GetValue(row) : null;
        }

        private readonly DevExpress.XtraGrid.Scrolling.ScrollInfo scrollInfo;

        public GridViewInfo GetViewInfo()
        {
            return new GridViewInfo(this);
        }

        public void LayoutChanged()
        {
            if (GridControl != null)
                GridControl.LayoutChanged();
        }

        public object GetRow(int rowHandle)
        {
            IList list = List;
            return list == null || rowHandle < 0 || rowHandle >= list.Count ? null : list[rowHandle];
        }

        public System.Data.DataRow GetDataRow(int rowHandle)
        {
            IList list = List;
            if (list == null || rowHandle < 0 || rowHandle >= list.Count)
                return null;
            System.Data.DataRowView row = list[rowHandle] as System.Data.DataRowView;
            return row != null ? row.Row : null;
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo info = new GridHitInfo();
            if (GridControl == null || pt.X < 0 || pt.Y < 0 || pt.X >= GridControl.ViewWidth || pt.Y >= GridControl.ClientSize.Height)
                return info;
            GridColumn column = ColumnAt(pt.X);
            if (pt.Y < HeaderHeight)
            {
                if (column != null)
                {
                    info.HitTest = GridHitTest.Column;
                    info.Column = column;
                }
                return info;
            }
            int row = (pt.Y - HeaderHeight + GridControl.ScrollOffset) / RowHeightPixels;
            if (row >= RowCount)
            {
                info.HitTest = GridHitTest.EmptyRow;
                return info;
            }
            info.RowHandle = row;
            if (pt.X < IndicatorWidthPixels)
            {
                info.HitTest = GridHitTest.RowIndicator;
            }
            else if (column != null)
            {
                info.HitTest = GridHitTest.RowCell;
                info.Column = column;
            }
            else
            {
                info.HitTest = GridHitTest.Row;
            }
            return info;
        }

        public void RefreshRowCell(int rowHandle, GridColumn column)
        {
            Rectangle bounds = CellBounds(rowHandle, column);
            if (!bounds.IsEmpty)
                GridControl.Invalidate(bounds);
        }

        internal Rectangle CellBounds(int rowHandle, GridColumn column)
        {
            if (GridControl == null || column == null || rowHandle < 0 || rowHandle >= RowCount)
                return Rectangle.Empty;
            int x = IndicatorWidthPixels;
            foreach (GridColumn visible in VisibleColumns)
            {
                if (visible == column)
                    return new Rectangle(x, RowTop(rowHandle), ColumnWidth(visible), RowHeightPixels);
                x += ColumnWidth(visible);
            }
            return Rectangle.Empty;
        }

        private IList List
        {
            get { return GridControl != null ? GridControl.List : null; }
        }

        public virtual List<GridColumn> VisibleColumns
        {
            get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
        }

        internal virtual int ColumnWidth(GridColumn column)
        {
            return column.Width;
        }

        private Font BaseFont
        {
            get { return GridControl != null ? GridControl.Font : Control.DefaultFont; }
        }

        internal Font HeaderFont
        {
            get { return Appearance.HeaderPanel.Options.UseFont && Appearance.HeaderPanel.Font != null ? Appearance.HeaderPanel.Font : BaseFont; }
        }

        private Font RowFont
        {
            get { return Appearance.Row.Options.UseFont && Appearance.Row.Font != null ? Appearance.Row.Font : BaseFont; }
        }

        internal virtual int HeaderHeight
        {
            get { return OptionsView.ShowColumnHeaders ? Math.Max(ColumnPanelRowHeight, HeaderFont.Height + 8) : 0; }
        }

        internal int RowHeightPixels
        {
            get
            {
                int line = RowFont.Height;
                int height = RowHeight > 0 ? RowHeight : line + 8;
                // Here RowAutoHeight only raises every row to at least two text lines of the row
                // font, and all rows share that one height. DevExpress sizes each row on its own
                // so that its cells' content shows in full.
                if (OptionsView.RowAutoHeight)
                    height = Math.Max(height, 2 * line + 8);
                return height;
            }
        }

        internal int IndicatorWidthPixels
        {
            get { return IndicatorWidth >= 0 ? IndicatorWidth : 20; }
        }

        private int RowTop(int rowHandle)
        {
            return HeaderHeight + rowHandle * RowHeightPixels - GridControl.ScrollOffset;
        }

        private GridColumn ColumnAt(int x)
        {
            int left = IndicatorWidthPixels;
            if (x < left)
                return null;
            foreach (GridColumn column in VisibleColumns)
            {
                if (x < left + ColumnWidth(column))
                    return column;
                left += ColumnWidth(column);
            }
            return null;
        }

        private void MakeRowVisible(int rowHandle)
        {
            if (GridControl == null || rowHandle < 0)
                return;
            int top = rowHandle * RowHeightPixels;
            int area = GridControl.ClientSize.Height - HeaderHeight;
            if (top < GridControl.ScrollOffset)
                GridControl.ScrollOffset = top;
            else if (top + RowHeightPixels > GridControl.ScrollOffset + area)
                GridControl.ScrollOffset = top + RowHeightPixels - area;
        }

        internal void DataChanged()
        {
            focusedRowHandle = RowCount > 0 ? 0 : -1;
        }

        private AppearanceObject GetCellAppearance(int rowHandle, GridColumn column)
        {
            AppearanceObject appearance = rowHandle == focusedRowHandle && OptionsSelection.EnableAppearanceFocusedRow
                ? AppearanceObject.Combine(Appearance.FocusedRow, column.AppearanceCell, Appearance.Row)
                : AppearanceObject.Combine(column.AppearanceCell, Appearance.Row);
            if (appearance.Font == null)
                appearance.Font = BaseFont;
            return appearance;
        }

        private RepositoryItem GetRowCellEdit(int rowHandle, GridColumn column)
        {
            CustomRowCellEditEventArgs args = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
            CustomRowCellEditEventHandler handler = CustomRowCellEdit;
            if (handler != null)
                handler(this, args);
            return args.RepositoryItem;
        }

        private static string GetLinkText(RepositoryItemHyperLinkEdit link, object value, string displayText)
        {
            if (!string.IsNullOrEmpty(link.Caption))
                return link.Caption;
            return value == null ? link.NullText ?? string.Empty : displayText;
        }

        internal int CalcBestWidth(GridColumn column)
        {
            float width = 0;
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                width = graphics.MeasureString(column.Caption ?? string.Empty, HeaderFont).Width;
                for (int row = 0; row < RowCount; row++)
                {
                    object value = GetRowCellValue(row, column);
                    string text = column.DisplayFormat.GetDisplayText(value);
                    RepositoryItemHyperLinkEdit link = GetRowCellEdit(row, column) as RepositoryItemHyperLinkEdit;
                    if (link != null)
                        text = GetLinkText(link, value, text);
                    Font font = GetCellAppearance(row, column).Font;
                    foreach (string line in text.Split('\n'))
                        width = Math.Max(width, graphics.MeasureString(line.TrimEnd('\r'), font).Width);
                }
            }
            return (int)Math.Ceiling(width) + 10;
        }

        internal void Paint(Graphics graphics, Rectangle clip)
        {
            GraphicsCache cache = new GraphicsCache(graphics);
            List<GridColumn> columns = VisibleColumns;
            int header = HeaderHeight;
            int rowHeight = RowHeightPixels;
            int indicator = IndicatorWidthPixels;
            int width = GridControl.ViewWidth;
            int height = GridControl.ClientSize.Height;

            graphics.SetClip(Rectangle.Intersect(clip, new Rectangle(0, header, width, Math.Max(0, height - header))));
            int firstRow = GridControl.ScrollOffset / rowHeight;
            for (int row = firstRow; row < RowCount; row++)
            {
                int top = RowTop(row);
                if (top >= height)
                    break;
                Rectangle indicatorBounds = new Rectangle(0, top, indicator, rowHeight);
                if (indicator > 0 && indicatorBounds.IntersectsWith(clip))
                    DrawRowIndicator(graphics, row, indicatorBounds);
                int x = indicator;
                foreach (GridColumn column in columns)
                {
                    int merged = MergedRows(row, column);
                    Rectangle bounds = new Rectangle(x, top, ColumnWidth(column), rowHeight * merged);
                    if (bounds.IntersectsWith(clip) && (row == firstRow || !SameCell(row - 1, row, column)))
                        DrawCell(cache, row, column, bounds);
                    x += ColumnWidth(column);
                }
            }
            graphics.ResetClip();

            graphics.SetClip(Rectangle.Intersect(clip, new Rectangle(0, 0, width, header)));
            DrawHeader(graphics, columns, header, indicator, width);
            graphics.ResetClip();
        }

        /// <summary>
        /// How many rows, from this one down, show one merged cell of the column (1: no merge).
        /// </summary>
        private int MergedRows(int rowHandle, GridColumn column)
        {
            int rows = 1;
            if (OptionsView.AllowCellMerge && column.OptionsColumn.AllowMerge != DefaultBoolean.False)
            {
                while (rowHandle + rows < RowCount && SameCell(rowHandle + rows - 1, rowHandle + rows, column))
                    rows++;
            }
            return rows;
        }

        private bool SameCell(int first, int second, GridColumn column)
        {
            if (!OptionsView.AllowCellMerge || column.OptionsColumn.AllowMerge == DefaultBoolean.False)
                return false;
            return Equals(Convert.ToString(GetRowCellValue(first, column)), Convert.ToString(GetRowCellValue(second, column)));
        }

        internal virtual void DrawHeader(Graphics graphics, List<GridColumn> columns, int header, int indicator, int width)
        {
            using (Brush back = new SolidBrush(PanelColor))
            using (Pen line = new Pen(LineColor))
            {
                graphics.FillRectangle(back, 0, 0, width, header);
                AppearanceObject appearance = AppearanceObject.Combine(Appearance.HeaderPanel);
                Color foreColor = appearance.Options.UseForeColor ? appearance.ForeColor : SystemColors.ControlText;
                bool wrap = OptionsView.ColumnHeaderAutoHeight == DefaultBoolean.True;
                using (Brush fore = new SolidBrush(foreColor))
                using (StringFormat format = appearance.TextOptions.CreateStringFormat(wrap))
                {
                    int x = indicator;
                    if (indicator > 0)
                        graphics.DrawRectangle(line, 0, 0, indicator - 1, header - 1);
                    foreach (GridColumn column in columns)
                    {
                        Rectangle bounds = new Rectangle(x, 0, ColumnWidth(column), header);
                        graphics.DrawRectangle(line, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                        Rectangle text = Rectangle.Inflate(bounds, -3, -2);
                        graphics.DrawString(column.Caption ?? string.Empty, HeaderFont, fore, text, format);
                        x += ColumnWidth(column);
                    }
                }
            }
        }

        private void DrawRowIndicator(Graphics graphics, int rowHandle, Rectangle bounds)
        {
            RowIndicatorCustomDrawEventArgs args = new RowIndicatorCustomDrawEventArgs(rowHandle, new IndicatorObjectInfoArgs(true));
            RowIndicatorCustomDrawEventHandler handler = CustomDrawRowIndicator;
            if (handler != null)
                handler(this, args);
            using (Brush back = new SolidBrush(PanelColor))
            using (Pen line = new Pen(LineColor))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                graphics.FillRectangle(back, bounds);
                graphics.DrawRectangle(line, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                if (!string.IsNullOrEmpty(args.Info.DisplayText))
                    graphics.DrawString(args.Info.DisplayText, BaseFont, SystemBrushes.ControlText, bounds, format);
            }
        }

        private void DrawCell(GraphicsCache cache, int rowHandle, GridColumn column, Rectangle bounds)
        {
            Graphics graphics = cache.Graphics;
            AppearanceObject appearance = GetCellAppearance(rowHandle, column);
            EventHandler<RowCellStyleEventArgs> styleHandler = RowCellStyle;
            if (styleHandler != null)
                styleHandler(this, new RowCellStyleEventArgs(rowHandle, column, appearance));
            RepositoryItem item = GetRowCellEdit(rowHandle, column);
            object value = GetRowCellValue(rowHandle, column);
            RepositoryItemTextEdit textEdit = item as RepositoryItemTextEdit;
            RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(cache, rowHandle, column, bounds, appearance,
                value, value == null && textEdit != null && textEdit.NullText != null ? textEdit.NullText : column.DisplayFormat.GetDisplayText(value));

            Color backColor = appearance.Options.UseBackColor ? appearance.BackColor : GridControl.BackColor;
            using (Brush back = new SolidBrush(backColor))
                graphics.FillRectangle(back, bounds);
            RowCellCustomDrawEventHandler drawHandler = CustomDrawCell;
            if (drawHandler != null)
                drawHandler(this, args);
            if (!args.Handled)
                DrawCellContent(graphics, args, item);

            using (Pen line = new Pen(LineColor))
            {
                graphics.DrawLine(line, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                if (OptionsView.ShowHorizontalLines != DefaultBoolean.False)
                    graphics.DrawLine(line, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            }
        }

        private void DrawCellContent(Graphics graphics, RowCellCustomDrawEventArgs args, RepositoryItem item)
        {
            AppearanceObject appearance = args.Appearance;
            Rectangle text = Rectangle.Inflate(args.Bounds, -3, -2);
            RepositoryItemHyperLinkEdit link = item as RepositoryItemHyperLinkEdit;
            if (link != null)
            {
                TextOptions options = new TextOptions();
                options.HAlignment = link.Appearance.Options.UseTextOptions && link.Appearance.TextOptions.HAlignment != HorzAlignment.Default
                    ? link.Appearance.TextOptions.HAlignment : HorzAlignment.Center;
                options.VAlignment = VertAlignment.Center;
                Color linkColor = link.LinkColor.IsEmpty ? Color.Blue : link.LinkColor;
                using (Font font = new Font(appearance.Font, appearance.Font.Style | FontStyle.Underline))
                using (Brush brush = new SolidBrush(linkColor))
                using (StringFormat format = options.CreateStringFormat(false))
                    graphics.DrawString(GetLinkText(link, args.CellValue, args.DisplayText), font, brush, text, format);
                return;
            }
            bool wrap = item is RepositoryItemMemoEdit || OptionsView.RowAutoHeight || appearance.TextOptions.WordWrap == WordWrap.Wrap;
            Color foreColor = appearance.Options.UseForeColor ? appearance.ForeColor : SystemColors.ControlText;
            using (Brush brush = new SolidBrush(foreColor))
            using (StringFormat format = appearance.TextOptions.CreateStringFormat(wrap))
                graphics.DrawString(args.DisplayText ?? string.Empty, appearance.Font, brush, text, format);
        }

        internal void HandleMouseMove(MouseEventArgs e)
        {
            MouseEventHandler handler = MouseMove;
            if (handler != null)
                handler(this, e);
        }

        internal void HandleMouseDown(MouseEventArgs e)
        {
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (hit.HitTest == GridHitTest.RowCell || hit.HitTest == GridHitTest.RowIndicator || hit.HitTest == GridHitTest.Row)
                FocusedRowHandle = hit.RowHandle;
        }

        internal void HandleMouseClick(MouseEventArgs e)
        {
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (hit.HitTest != GridHitTest.RowCell || !hit.Column.OptionsColumn.AllowEdit)
                return;
            RepositoryItemHyperLinkEdit link = GetRowCellEdit(hit.RowHandle, hit.Column) as RepositoryItemHyperLinkEdit;
            if (link == null)
            {
                FocusedRowHandle = hit.RowHandle;
                FocusedColumn = hit.Column;
                ShowEditor();
                return;
            }
            FocusedRowHandle = hit.RowHandle;
            link.RaiseClick(EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public object Value { get; private set; }
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(GraphicsCache cache, int rowHandle, GridColumn column, Rectangle bounds,
            AppearanceObject appearance, object cellValue, string displayText)
        {
            Cache = cache;
            RowHandle = rowHandle;
            Column = column;
            Bounds = bounds;
            Appearance = appearance;
            CellValue = cellValue;
            DisplayText = displayText;
        }

        public GraphicsCache Cache { get; private set; }

        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public Rectangle Bounds { get; private set; }

        public AppearanceObject Appearance { get; private set; }

        public object CellValue { get; private set; }

        public string DisplayText { get; set; }

        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None,
        Column,
        RowIndicator,
        RowCell,
        Row,
        EmptyRow
    }

    public class GridHitInfo
    {
        internal GridHitInfo()
        {
            RowHandle = -1;
        }

        public GridHitTest HitTest { get; internal set; }

        public int RowHandle { get; internal set; }

        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridViewRects
    {
        public int IndicatorWidth { get; internal set; }
    }

    /// <summary>
    /// The layout of a view: the indicator width and the height its rows need.
    /// </summary>
    public class GridViewInfo
    {
        private readonly GridView view;

        internal GridViewInfo(GridView view)
        {
            this.view = view;
            ViewRects = new GridViewRects { IndicatorWidth = view.IndicatorWidthPixels };
        }

        public GridViewRects ViewRects { get; private set; }

        /// <summary>
        /// The bounds argument is ignored in this stub, which always returns the header height plus
        /// every row at the fixed row height. DevExpress calculates the height of the view's
        /// content within the given bounds.
        /// </summary>
        public int CalcRealViewHeight(Rectangle bounds)
        {
            return view.HeaderHeight + view.RowCount * view.RowHeightPixels;
        }
    }
}

namespace DevExpress.XtraGrid.Scrolling
{
    /// <summary>
    /// The scroll bars of a view's grid control.
    /// </summary>
    public class ScrollInfo
    {
        private readonly GridView view;

        internal ScrollInfo(GridView view)
        {
            this.view = view;
        }

        public bool VScrollVisible
        {
            get { return view.GridControl != null && view.GridControl.VScrollBar.Visible; }
        }

        public int VScrollSize
        {
            get { return System.Windows.Forms.SystemInformation.VerticalScrollBarWidth; }
        }

        /// <summary>
        /// Always false in this stub. In DevExpress this tells whether the view's horizontal scroll
        /// bar is shown.
        /// </summary>
        public bool HScrollVisible
        {
            get { return false; }
        }

        public int HScrollSize
        {
            get { return System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight; }
        }
    }
}
