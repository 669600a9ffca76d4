namespace BridaLin.BidMaker.UI
{
    partial class ucNewItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.labGroup = new System.Windows.Forms.Label();
            this.tlpItems = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // labGroup
            // 
            this.labGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.labGroup.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.labGroup.ForeColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.labGroup.Location = new System.Drawing.Point(0, 0);
            this.labGroup.Name = "labGroup";
            this.labGroup.Size = new System.Drawing.Size(700, 32);
            this.labGroup.TabIndex = 0;
            this.labGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpItems
            // 
            this.tlpItems.AutoSize = true;
            this.tlpItems.ColumnCount = 2;
            this.tlpItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tlpItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpItems.Location = new System.Drawing.Point(0, 32);
            this.tlpItems.Name = "tlpItems";
            this.tlpItems.Size = new System.Drawing.Size(700, 0);
            this.tlpItems.TabIndex = 1;
            // 
            // ucNewItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tlpItems);
            this.Controls.Add(this.labGroup);
            this.Name = "ucNewItem";
            this.Size = new System.Drawing.Size(700, 32);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labGroup;
        private System.Windows.Forms.TableLayoutPanel tlpItems;
    }
}
