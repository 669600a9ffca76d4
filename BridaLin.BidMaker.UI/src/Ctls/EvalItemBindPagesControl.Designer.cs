namespace BridaLin.BidMaker.UI.Ctls
{
    partial class EvalItemBindPagesControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.flpPages = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAdd = new System.Windows.Forms.Panel();
            this.lnkAdd = new System.Windows.Forms.LinkLabel();
            this.nudPageTo = new System.Windows.Forms.NumericUpDown();
            this.lblTo = new System.Windows.Forms.Label();
            this.nudPageFrom = new System.Windows.Forms.NumericUpDown();
            this.pnlAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPageTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPageFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // flpPages
            // 
            this.flpPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPages.Location = new System.Drawing.Point(0, 0);
            this.flpPages.Name = "flpPages";
            this.flpPages.Size = new System.Drawing.Size(78, 24);
            this.flpPages.TabIndex = 0;
            // 
            // pnlAdd
            // 
            this.pnlAdd.Controls.Add(this.lnkAdd);
            this.pnlAdd.Controls.Add(this.nudPageTo);
            this.pnlAdd.Controls.Add(this.lblTo);
            this.pnlAdd.Controls.Add(this.nudPageFrom);
            this.pnlAdd.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAdd.Location = new System.Drawing.Point(78, 0);
            this.pnlAdd.Name = "pnlAdd";
            this.pnlAdd.Size = new System.Drawing.Size(102, 24);
            this.pnlAdd.TabIndex = 1;
            // 
            // lnkAdd
            // 
            this.lnkAdd.AutoSize = true;
            this.lnkAdd.Location = new System.Drawing.Point(72, 4);
            this.lnkAdd.Name = "lnkAdd";
            this.lnkAdd.Size = new System.Drawing.Size(29, 12);
            this.lnkAdd.TabIndex = 2;
            this.lnkAdd.TabStop = true;
            this.lnkAdd.Text = "添加";
            this.lnkAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAdd_LinkClicked);
            // 
            // nudPageTo
            // 
            this.nudPageTo.Location = new System.Drawing.Point(40, 1);
            this.nudPageTo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPageTo.Name = "nudPageTo";
            this.nudPageTo.Size = new System.Drawing.Size(32, 21);
            this.nudPageTo.TabIndex = 1;
            this.nudPageTo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(32, 4);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(8, 16);
            this.lblTo.Text = "-";
            // 
            // nudPageFrom
            // 
            this.nudPageFrom.Location = new System.Drawing.Point(0, 1);
            this.nudPageFrom.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPageFrom.Name = "nudPageFrom";
            this.nudPageFrom.Size = new System.Drawing.Size(32, 21);
            this.nudPageFrom.TabIndex = 0;
            this.nudPageFrom.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // EvalItemBindPagesControl
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.flpPages);
            this.Controls.Add(this.pnlAdd);
            this.Name = "EvalItemBindPagesControl";
            this.Size = new System.Drawing.Size(180, 24);
            this.pnlAdd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPageTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPageFrom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpPages;
        private System.Windows.Forms.Panel pnlAdd;
        private System.Windows.Forms.LinkLabel lnkAdd;
        private System.Windows.Forms.NumericUpDown nudPageTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.NumericUpDown nudPageFrom;
    }
}
