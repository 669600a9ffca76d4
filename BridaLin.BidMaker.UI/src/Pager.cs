/*
 * Paging bar that asks its owner for one page at a time and tracks the page count and current
 * page. Bind raises EventPaging with the current page, takes back the total record count, works
 * out the page count, clamps the current page, and refreshes the label and buttons. The buttons
 * only choose a page and call Bind. Set PageSize and a 1-based PageCurrent and subscribe
 * EventPaging before calling Bind. Position changes on the public bindingSource are forwarded as
 * 1-based record indexes.
 */
using System;
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 翻页事件：返回总记录数
    /// </summary>
    public delegate int EventPagingHandler(EventPagingArg e);

    /// <summary>
    /// 当前记录变化事件
    /// </summary>
    public delegate void EventChangeRecordIndexHandler(EventRecordIndexArg e);

    public class EventPagingArg : EventArgs
    {
        /// <summary>
        /// Carries the 1-based page the handler must load.
        /// </summary>
        public EventPagingArg(int pageIndex)
        {
            PageIndex = pageIndex;
        }

        public int PageIndex { get; private set; }
    }

    public class EventRecordIndexArg : EventArgs
    {
        /// <summary>
        /// 当前页中的记录序号，从1开始
        /// </summary>
        public int RecordIndex;

        /// <summary>
        /// First / Previous / Next / Last
        /// </summary>
        public string MoveType;
    }

    /// <summary>
    /// 分页控件
    /// </summary>
    public partial class Pager : UserControl
    {
        public Pager()
        {
            InitializeComponent();
            bindingSource.PositionChanged += bindingSource_PositionChanged;
        }

        /// <summary>
        /// The handler loads the page in its argument and returns the total record count; with no
        /// subscriber, RecordCount keeps its last value.
        /// </summary>
        public event EventPagingHandler EventPaging;

        public event EventChangeRecordIndexHandler EventChangeRecordIndex;

        /// <summary>
        /// 每页记录数
        /// </summary>
        public int PageSize { get; set; } = 15;

        /// <summary>
        /// 当前页，从1开始
        /// </summary>
        public int PageCurrent { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int RecordCount { get; set; }

        /// <summary>
        /// 加载当前页
        /// </summary>
        public void Bind()
        {
            if (EventPaging != null)
            {
                RecordCount = EventPaging(new EventPagingArg(PageCurrent));
            }
            // Ceiling division: 31 records at 15 per page give (31+14)/15 = 3 pages, and 0 records
            // give 0 pages.
            PageCount = PageSize > 0 ? (RecordCount + PageSize - 1) / PageSize : 0;
            // If the record count shrank so the current page is past the end, jump to the last
            // page and reload it. With 0 pages, the current page is left as it is.
            if (PageCurrent > PageCount && PageCount > 0)
            {
                PageCurrent = PageCount;
                Bind();
                return;
            }
            lblPageInfo.Text = string.Format("共{0}条  第{1}/{2}页", RecordCount, PageCurrent, PageCount);
            // A button is enabled only when there is a page to move to, so on a single page all
            // four are off.
            btnFirst.Enabled = btnPrev.Enabled = PageCurrent > 1;
            btnNext.Enabled = btnLast.Enabled = PageCurrent < PageCount;
        }

        private void GoPage(int page)
        {
            // Clamps to 1..PageCount. With 0 pages, Math.Min gives 0 and Math.Max raises it to 1.
            PageCurrent = Math.Max(1, Math.Min(page, PageCount));
            Bind();
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            GoPage(1);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            GoPage(PageCurrent - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            GoPage(PageCurrent + 1);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            GoPage(PageCount);
        }

        private void bindingSource_PositionChanged(object sender, EventArgs e)
        {
            // Position -1 means the source is empty and nothing is sent. Otherwise the 0-based
            // position is sent plus one, and MoveType is left unset.
            if (EventChangeRecordIndex != null && bindingSource.Position >= 0)
            {
                EventChangeRecordIndex(new EventRecordIndexArg { RecordIndex = bindingSource.Position + 1 });
            }
        }
    }
}
