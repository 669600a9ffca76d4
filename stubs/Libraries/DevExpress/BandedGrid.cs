// Stand-in for the DevExpress WinForms controls (a paid library not available here): the banded
// grid view, whose header is a row of bands each spanning its columns; the columns fill the
// view's width in proportion to their widths, as DevExpress's ColumnAutoWidth does.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn
    {
    }

    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
    }

    public class GridBand
    {
        public GridBand()
        {
            Columns = new GridBandColumnCollection();
            AppearanceHeader = new AppearanceObject();
            VisibleIndex = -1;
            Visible = true;
        }

        public string Caption { get; set; }

        public string Name { get; set; }

        public int VisibleIndex { get; set; }

        public bool Visible { get; set; }

        public int Width { get; set; }

        public AppearanceObject AppearanceHeader { get; private set; }

        public GridBandColumnCollection Columns { get; private set; }
    }

    public class GridBandCollection : Collection<GridBand>
    {
        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand band in bands)
                Add(band);
        }
    }

    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection();
        }

        public GridBandCollection Bands { get; private set; }

        public int BandPanelRowHeight { get; set; }

        public override List<GridColumn> VisibleColumns
        {
            get { return Bands.Where(b => b.Visible).SelectMany(b => b.Columns).Where(c => c.Visible).Cast<GridColumn>().ToList(); }
        }

        internal override int ColumnWidth(GridColumn column)
        {
            List<GridColumn> columns = VisibleColumns;
            int total = columns.Sum(c => c.Width);
            int area = GridControl != null ? GridControl.ViewWidth - IndicatorWidthPixels : 0;
            if (total <= 0 || area <= 0)
                return column.Width;
            int index = columns.IndexOf(column);
            int before = columns.Take(index).Sum(c => c.Width);
            return (before + column.Width) * area / total - before * area / total;
        }

        internal override int HeaderHeight
        {
            get { return BandHeight + base.HeaderHeight; }
        }

        private int BandHeight
        {
            get { return Bands.Count > 0 ? Math.Max(BandPanelRowHeight, HeaderFont.Height + 8) : 0; }
        }

        internal override void DrawHeader(Graphics graphics, List<GridColumn> columns, int header, int indicator, int width)
        {
            using (Brush back = new SolidBrush(PanelColor))
            using (Pen line = new Pen(LineColor))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                graphics.FillRectangle(back, 0, 0, width, BandHeight);
                int x = indicator;
                foreach (GridBand band in Bands.Where(b => b.Visible))
                {
                    int bandWidth = band.Columns.Where(c => c.Visible).Sum(c => ColumnWidth(c));
                    if (bandWidth == 0)
                        continue;
                    Rectangle bounds = new Rectangle(x, 0, bandWidth, BandHeight);
                    graphics.DrawRectangle(line, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    Color foreColor = band.AppearanceHeader.Options.UseForeColor ? band.AppearanceHeader.ForeColor : SystemColors.ControlText;
                    using (Brush fore = new SolidBrush(foreColor))
                        graphics.DrawString(band.Caption ?? string.Empty, HeaderFont, fore, bounds, format);
                    x += bandWidth;
                }
            }
            if (base.HeaderHeight > 0)
            {
                graphics.TranslateTransform(0, BandHeight);
                base.DrawHeader(graphics, columns, base.HeaderHeight, indicator, width);
                graphics.ResetTransform();
            }
        }
    }
}
