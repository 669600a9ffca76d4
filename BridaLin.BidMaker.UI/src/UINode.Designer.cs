namespace BridaLin.BidMaker.UI
{
    partial class UINode
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNodeName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNodeName
            // 
            this.lblNodeName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNodeName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblNodeName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNodeName.Location = new System.Drawing.Point(0, 34);
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.Size = new System.Drawing.Size(96, 26);
            this.lblNodeName.TabIndex = 0;
            this.lblNodeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UINode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblNodeName);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UINode";
            this.Size = new System.Drawing.Size(96, 60);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblNodeName;
    }
}
