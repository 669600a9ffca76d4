namespace BridaLin.BidMaker.UI
{
    partial class QuitForm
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

        private void InitializeComponent()
        {
            this.pnlForm = new System.Windows.Forms.Panel();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.lblGoHomePage = new System.Windows.Forms.Label();
            this.textBox = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.Certain = new BridaLin.Base.Utility.SubmitButton();
            this.btnCancel = new BridaLin.Base.Utility.RoundBorderButton();
            this.pnlForm.SuspendLayout();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlForm
            // 
            this.pnlForm.BackColor = System.Drawing.Color.Transparent;
            this.pnlForm.Controls.Add(this.pnlBody);
            this.pnlForm.Controls.Add(this.pnlTitle);
            this.pnlForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlForm.Location = new System.Drawing.Point(0, 0);
            this.pnlForm.Name = "pnlForm";
            this.pnlForm.Size = new System.Drawing.Size(320, 190);
            this.pnlForm.TabIndex = 3;
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.Controls.Add(this.btnCancel);
            this.pnlBody.Controls.Add(this.Certain);
            this.pnlBody.Controls.Add(this.lblGoHomePage);
            this.pnlBody.Controls.Add(this.textBox);
            this.pnlBody.Controls.Add(this.pictureBox1);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 24);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(320, 166);
            this.pnlBody.TabIndex = 3;
            this.pnlBody.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlForm_Paint);
            // 
            // lblGoHomePage
            // 
            this.lblGoHomePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGoHomePage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Underline);
            this.lblGoHomePage.ForeColor = System.Drawing.Color.Blue;
            this.lblGoHomePage.Location = new System.Drawing.Point(126, 80);
            this.lblGoHomePage.Name = "lblGoHomePage";
            this.lblGoHomePage.Size = new System.Drawing.Size(80, 23);
            this.lblGoHomePage.TabIndex = 4;
            this.lblGoHomePage.Text = "返回首页";
            this.lblGoHomePage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGoHomePage.Click += new System.EventHandler(this.lblGoHomePage_Click);
            // 
            // textBox
            // 
            this.textBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox.Location = new System.Drawing.Point(116, 35);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(160, 27);
            this.textBox.TabIndex = 1;
            this.textBox.Text = "确定退出系统？";
            this.textBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BridaLin.BidMaker.UI.Properties.Resources.question;
            this.pictureBox1.Location = new System.Drawing.Point(74, 34);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(36, 36);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(320, 24);
            this.pnlTitle.TabIndex = 1;
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            this.pnlTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            this.pnlTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseUp);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.Font = new System.Drawing.Font("黑体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(5, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(113, 19);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "系统提示";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Certain
            // 
            this.Certain.BaseColor = System.Drawing.Color.Transparent;
            this.Certain.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.Certain.Location = new System.Drawing.Point(91, 124);
            this.Certain.Name = "Certain";
            this.Certain.Size = new System.Drawing.Size(64, 23);
            this.Certain.TabIndex = 5;
            this.Certain.Text = "确定";
            this.Certain.UseVisualStyleBackColor = true;
            this.Certain.Click += new System.EventHandler(this.Certain_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BaseColor = System.Drawing.Color.Transparent;
            this.btnCancel.HoverColor = System.Drawing.Color.FromArgb(46, 131, 255);
            this.btnCancel.Location = new System.Drawing.Point(175, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // QuitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 190);
            this.Controls.Add(this.pnlForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QuitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageForm";
            this.pnlForm.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlForm;
        protected System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label textBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblGoHomePage;
        private BridaLin.Base.Utility.RoundBorderButton btnCancel;
        private BridaLin.Base.Utility.SubmitButton Certain;
    }
}
