namespace BridaLin.BidMaker.UI.UserControls
{
    partial class ucOpenListUI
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
            this.pel_Attachment = new System.Windows.Forms.Panel();
            this.pel_OpenList_Body = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTip = new System.Windows.Forms.Panel();
            this.btnReEdit = new BridaLin.Base.Utility.RoundBorderButton();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTooltip = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.plTop = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTile = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pel_Attachment.SuspendLayout();
            this.pel_OpenList_Body.SuspendLayout();
            this.pnlTip.SuspendLayout();
            this.plTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pel_Attachment
            // 
            this.pel_Attachment.BackColor = System.Drawing.Color.Transparent;
            this.pel_Attachment.Controls.Add(this.pel_OpenList_Body);
            this.pel_Attachment.Controls.Add(this.plTop);
            this.pel_Attachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pel_Attachment.Location = new System.Drawing.Point(0, 0);
            this.pel_Attachment.Name = "pel_Attachment";
            this.pel_Attachment.Size = new System.Drawing.Size(1043, 423);
            this.pel_Attachment.TabIndex = 5;
            // 
            // pel_OpenList_Body
            // 
            this.pel_OpenList_Body.BackColor = System.Drawing.Color.Transparent;
            this.pel_OpenList_Body.Controls.Add(this.pnlMain);
            this.pel_OpenList_Body.Controls.Add(this.pnlTip);
            this.pel_OpenList_Body.Controls.Add(this.label9);
            this.pel_OpenList_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pel_OpenList_Body.Location = new System.Drawing.Point(0, 40);
            this.pel_OpenList_Body.Name = "pel_OpenList_Body";
            this.pel_OpenList_Body.Size = new System.Drawing.Size(1043, 383);
            this.pel_OpenList_Body.TabIndex = 8;
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 43);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1043, 340);
            this.pnlMain.TabIndex = 10;
            // 
            // pnlTip
            // 
            this.pnlTip.Controls.Add(this.btnReEdit);
            this.pnlTip.Controls.Add(this.label12);
            this.pnlTip.Controls.Add(this.lblTooltip);
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTip.Location = new System.Drawing.Point(0, 0);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Size = new System.Drawing.Size(1043, 43);
            this.pnlTip.TabIndex = 9;
            // 
            // btnReEdit
            // 
            this.btnReEdit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnReEdit.BaseColor = System.Drawing.Color.Transparent;
            this.btnReEdit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReEdit.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnReEdit.Location = new System.Drawing.Point(886, 7);
            this.btnReEdit.Name = "btnReEdit";
            this.btnReEdit.Size = new System.Drawing.Size(126, 28);
            this.btnReEdit.TabIndex = 12;
            this.btnReEdit.Text = "重新编制开标项";
            this.btnReEdit.UseVisualStyleBackColor = true;
            this.btnReEdit.Click += new System.EventHandler(this.btnReEdit_Click);
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.label12.Location = new System.Drawing.Point(0, 40);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(1043, 2);
            this.label12.TabIndex = 8;
            // 
            // lblTooltip
            // 
            this.lblTooltip.AutoSize = true;
            this.lblTooltip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTooltip.ForeColor = System.Drawing.Color.Red;
            this.lblTooltip.Location = new System.Drawing.Point(25, 14);
            this.lblTooltip.Name = "lblTooltip";
            this.lblTooltip.Size = new System.Drawing.Size(564, 17);
            this.lblTooltip.TabIndex = 0;
            this.lblTooltip.Text = "注意：项目开标时若电子开标一览表的内容与投标文件中相应内容不一致，则以开标一览表的内容为准！ ";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.label9.Location = new System.Drawing.Point(0, 202);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(1043, 2);
            this.label9.TabIndex = 8;
            // 
            // plTop
            // 
            this.plTop.BackColor = System.Drawing.Color.Transparent;
            this.plTop.Controls.Add(this.lblTile);
            this.plTop.Controls.Add(this.label2);
            this.plTop.Controls.Add(this.label5);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(1043, 40);
            this.plTop.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.label5.Location = new System.Drawing.Point(0, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1043, 2);
            this.label5.TabIndex = 7;
            // 
            // lblTile
            // 
            this.lblTile.AutoSize = true;
            this.lblTile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTile.Location = new System.Drawing.Point(36, 11);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(90, 21);
            this.lblTile.TabIndex = 11;
            this.lblTile.Text = "填写开标项";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(3, 132, 255);
            this.label2.Location = new System.Drawing.Point(20, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 21);
            this.label2.TabIndex = 10;
            this.label2.Text = "▍";
            // 
            // ucOpenListUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pel_Attachment);
            this.Name = "ucOpenListUI";
            this.Size = new System.Drawing.Size(1043, 423);
            this.Load += new System.EventHandler(this.ucOpenListUI_Load);
            this.pel_Attachment.ResumeLayout(false);
            this.pel_OpenList_Body.ResumeLayout(false);
            this.pnlTip.ResumeLayout(false);
            this.pnlTip.PerformLayout();
            this.plTop.ResumeLayout(false);
            this.plTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pel_Attachment;
        private System.Windows.Forms.Panel pel_OpenList_Body;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTip;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblTooltip;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.Label label5;
        private BridaLin.Base.Utility.RoundBorderButton btnReEdit;
        private System.Windows.Forms.Label lblTile;
        private System.Windows.Forms.Label label2;
    }
}
