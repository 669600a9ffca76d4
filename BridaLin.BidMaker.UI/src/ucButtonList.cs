using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 操作按钮栏：每项一个按钮，按钮样式由EmButtonType决定
    /// </summary>
    public partial class ucButtonList : UserControl
    {
        private EmButtonOperGroup operGroup;

        /// <summary>
        /// 点击按钮：按钮栏分组和按钮信息（ButtonListVM）
        /// </summary>
        public event Action<EmButtonOperGroup, object> ClickAction;

        public ucButtonList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按按钮列表重新生成按钮栏
        /// </summary>
        public void Init(EmButtonOperGroup group, List<ButtonListVM> lstButton)
        {
            operGroup = group;
            flpButtons.SuspendLayout();
            foreach (System.Windows.Forms.Control old in flpButtons.Controls)
            {
                old.Dispose();
            }
            flpButtons.Controls.Clear();
            foreach (ButtonListVM item in lstButton)
            {
                Button btn = CreateButton(item.BtnType);
                btn.Name = item.BtnID;
                btn.Text = item.BtnName;
                btn.Tag = item;
                btn.Enabled = item.IsEnable;
                btn.Font = Font;
                btn.Size = new Size(TextRenderer.MeasureText(item.BtnName, Font).Width + 16, 30);
                btn.Margin = new Padding(3, 4, 3, 4);
                btn.Click += btn_Click;
                flpButtons.Controls.Add(btn);
            }
            flpButtons.ResumeLayout();
        }

        private static Button CreateButton(EmButtonType type)
        {
            switch (type)
            {
                case EmButtonType.GoNextButton:
                    return new GoNextButton();
                case EmButtonType.SubmitButton:
                    return new SubmitButton();
                default:
                    return new RoundBorderButton();
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            if (ClickAction != null)
            {
                ClickAction(operGroup, ((Button)sender).Tag);
            }
        }
    }
}
