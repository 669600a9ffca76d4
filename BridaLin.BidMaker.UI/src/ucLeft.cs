/*
 * A left-hand list of named steps. Init rebuilds pnlTopSub from DictionaryEntry items: each row
 * gets a status icon and a clickable label, with a thin vertical line between rows, plus an
 * optional download-all label at the top. The current row is tracked by the _picBox/_lab pair. A
 * click, ChoseItem or Init's first-row option moves that pair and swaps the icon between the
 * NotStart and processing images and the text between black and orange. Clicking a row reports the
 * step type and the entry's Value through ClickAction, and the download label raises DownAllFile.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using BridaLin.Model;

namespace BridaLin.BidMaker.UI
{
    public partial class ucLeft : UserControl
    {
        /// <summary>
        /// Receives the emStep given to the last Init call that built the row, together with the
        /// Value stored in the clicked label's Tag.
        /// </summary>
        public Action<OperationMenuType, object> ClickAction;

        /// <summary>
        /// The currently highlighted icon and label. Each new selection first restores the previous
        /// pair to NotStart and black.
        /// </summary>
        private PictureBox _picBox;
        private Label _lab;

        public ucLeft()
        {
            InitializeComponent();
        }

        public Image TitleIcon { get; set; }

        public void HeadText(string title, bool IsShowIcon = true)
        {
            labTitle.Text = title;
            // TitleIcon is read at call time, so it must be set before HeadText for the icon to
            // show.
            labTitle.Image = IsShowIcon ? TitleIcon : null;
            labTitle.ImageAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Each element of menuItems must be a DictionaryEntry. Key.ToString() becomes the row text and is
        /// what ChoseItem matches. Value is what ClickAction receives. Every call rebuilds the list
        /// from scratch.
        /// </summary>
        public void Init(OperationMenuType emStep, ArrayList menuItems, bool IsSelect = true, bool IsNeedAll = false)
        {
            // This goes backwards because disposing a child control removes it from its parent's
            // Controls collection, which would shift forward indices. Tooltips are detached first
            // so toolTip1 keeps no entries for disposed labels.
            for (int i = pnlTopSub.Controls.Count - 1; i >= 0; i--)
            {
                toolTip1.SetToolTip(pnlTopSub.Controls[i], null);
                pnlTopSub.Controls[i].Dispose();
            }
            pnlTopSub.Controls.Clear();

            int topOffset = 0;
            // The download label takes y 3 to 28 and shifts every row down 30 pixels.
            if (IsNeedAll)
            {
                topOffset = 30;
                InitDownbtn();

            }

            // Rows are 32 pixels apart. For example, with the download label, row i = 2 puts its
            // icon at (20, 20 + 64 + 30) = (20, 114) and its label at (40, 116).
            int SpaceHeight = 32;
            // 添加循环
            for (int i = 0; i < menuItems.Count; i++)
            {
                PictureBox picIcon = new PictureBox();
                picIcon.Size = new Size(16, 17);
                picIcon.Image = BridaLin.BidMaker.UI.Properties.Resources.NotStart;

                pnlTopSub.Controls.Add(picIcon);
                picIcon.Location = new Point(20, 20 + i * SpaceHeight + topOffset);
                // The icon keeps the raw Key, and ChoseItem compares Tag.ToString() against it.
                // The label keeps the Value for ClickAction.
                picIcon.Tag = ((DictionaryEntry)menuItems[i]).Key;

                Label lab = new Label();
                lab.AutoSize = true;
                lab.Text = ((DictionaryEntry)menuItems[i]).Key.ToString();
                lab.Tag = ((DictionaryEntry)menuItems[i]).Value;
                lab.ForeColor = Color.Black;
                lab.Font = new Font("宋体", 9.5F);
                toolTip1.SetToolTip(lab, lab.Text);
                pnlTopSub.Controls.Add(lab);
                lab.Location = new Point(picIcon.Location.X + 20, picIcon.Location.Y + 2);

                // lab and picIcon are declared inside the loop, so each handler captures its own
                // row. The highlight is moved before ClickAction runs, so a callback that calls
                // ChoseItem overrides this click's highlight.
                lab.Click += (sender, e) =>
                {
                    if (lab.Enabled)
                    {
                        lab.Enabled = false;

                        if (_picBox != null) _picBox.Image = global::BridaLin.BidMaker.UI.Properties.Resources.NotStart;
                        if (_lab != null) _lab.ForeColor = Color.Black;

                        _lab = lab;
                        _picBox = picIcon;

                        picIcon.Image = global::BridaLin.BidMaker.UI.Properties.Resources.processing;
                        lab.ForeColor = Color.FromArgb(255, 108, 38);

                        lab.Enabled = true;

                        if (ClickAction != null)
                        {
                            ClickAction(emStep, (sender as Label).Tag);
                        }
                    }
                };
                lab.Cursor = Cursors.Hand;

                // The separator sits only between rows, 1 pixel wide at x 27. For row 0 with no
                // offset it spans y 35 to 53, bridging icon 0 (y 20 to 37) and icon 1 (y 52 to
                // 69).
                if (i < menuItems.Count - 1)
                {
                    Panel pnlLine = new Panel();
                    pnlLine.Size = new Size(1, 18);
                    pnlLine.BackColor = Color.FromArgb(199, 203, 212);
                    pnlTopSub.Controls.Add(pnlLine);
                    pnlLine.Location = new Point(27, 35 + i * SpaceHeight + topOffset);
                }

                // This highlights the first row without raising ClickAction. With IsSelect false,
                // _picBox and _lab keep whatever they held before Init.
                if (IsSelect && i == 0)
                {
                    picIcon.Image = BridaLin.BidMaker.UI.Properties.Resources.processing;

                    lab.ForeColor = Color.FromArgb(255, 108, 38);

                    _picBox = picIcon;
                    _lab = lab;
                }
            }

            // For example, 5 items without the download label give 20 + 5 × 32 = 180.
            pnlTopSub.Height = 20 + menuItems.Count * SpaceHeight + topOffset;
        }

        private void lblDownAllFile_Click(object sender, EventArgs e)
        {
            if (DownAllFile != null)
            {
                // Handlers receive null for both the sender and the arguments.
                DownAllFile(null, null);
            }
        }

        /// <summary>
        /// <![CDATA[选中某项]]>
        /// </summary>
        /// <param name="key"></param>
        public void ChoseItem(string key)
        {
            // The old highlight is cleared even when no control matches key, which leaves nothing
            // highlighted while _lab and _picBox still point at the old pair.
            if (_picBox != null) _picBox.Image = global::BridaLin.BidMaker.UI.Properties.Resources.NotStart;
            if (_lab != null) _lab.ForeColor = Color.Black;


            foreach (var item in this.pnlTopSub.Controls)
            {
                if (item is Label)
                {
                    Label label = (Label)item;
                    // Labels match on their displayed text, which equals Key.ToString(). If
                    // several controls match, the last one in Controls order ends up stored.
                    if (label.Text != key) continue;
                    label.Enabled = false;

                    _lab = label;
                    label.ForeColor = Color.FromArgb(255, 108, 38);

                    label.Enabled = true;
                }
                else if (item is PictureBox)
                {
                    PictureBox pic = (PictureBox)item;
                    if (pic.Tag.ToString() != key) continue;
                    _picBox = pic;
                    pic.Image = BridaLin.BidMaker.UI.Properties.Resources.processing;
                }
            }
        }

        /// <summary>
        /// <![CDATA[复原选项]]>
        /// </summary>
        public void InitializationState()
        {
            // Resets every icon and row label in the panel (the download button keeps its colours)
            // but keeps the stored selection, so the next click or ChoseItem resets that pair again.
            foreach (var item in this.pnlTopSub.Controls)
            {
                if (item is PictureBox)
                {
                    (item as PictureBox).Image = BridaLin.BidMaker.UI.Properties.Resources.NotStart;
                }
                if (item is Label && (item as Label).Name != "lblDownAllFile")
                {
                    (item as Label).ForeColor = Color.Black;
                }
            }
        }


        public event downAllFile DownAllFile;


        public delegate void downAllFile(object obj, EventArgs args);

        /// <summary>
        /// The label is named lblDownAllFile so that InitializationState can skip it when resetting
        /// colours. Hovering sets the cursor of the whole ucLeft, not just the label, and leaving
        /// sets the text to white rather than its initial Control colour.
        /// </summary>
        private void InitDownbtn()
        {
            Label lblDownAllFile = new System.Windows.Forms.Label();

            this.pnlTopSub.Controls.Add(lblDownAllFile);
            lblDownAllFile.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            lblDownAllFile.BackColor = System.Drawing.Color.FromArgb(46, 131, 255);

            lblDownAllFile.Font = new System.Drawing.Font("微软雅黑", 9.25F, System.Drawing.FontStyle.Bold);
            lblDownAllFile.ForeColor = System.Drawing.SystemColors.Control;
            lblDownAllFile.Location = new System.Drawing.Point(25, 3);
            lblDownAllFile.Name = "lblDownAllFile";
            lblDownAllFile.Size = new System.Drawing.Size(127, 25);
            lblDownAllFile.TabIndex = 1;
            lblDownAllFile.Text = "下载全部投标文件";
            lblDownAllFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblDownAllFile.MouseLeave += (a, b) =>
            {
                this.Cursor = Cursors.Default;
                lblDownAllFile.ForeColor = Color.White;
            };
            lblDownAllFile.MouseEnter += (a, b) =>
            {
                this.Cursor = Cursors.Hand;
                lblDownAllFile.ForeColor = Color.Blue;
            };

            lblDownAllFile.Click += new EventHandler(this.lblDownAllFile_Click);

        }
    }
}
