using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;

namespace BridaLin.BidMaker.UI.UserControls
{
    partial class ucBidFileImport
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

        private void InitializeComponent()
        {
            this.plMain = new System.Windows.Forms.Panel();
            this.plBidFile1 = new System.Windows.Forms.Panel();
            this.plProjectList = new System.Windows.Forms.Panel();
            this.plOpenList = new System.Windows.Forms.Panel();
            this.plBidFile2 = new System.Windows.Forms.Panel();
            this.repositoryItemHyperLinkEdit1 = new RepositoryItemMyHyperLinkEdit();
            this.repositoryItemMyHyperLinkEdit1 = new RepositoryItemMyHyperLinkEdit();
            this.plMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMyHyperLinkEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plMain.AutoScroll = true;
            this.plMain.Controls.Add(this.plOpenList);
            this.plMain.Controls.Add(this.plProjectList);
            this.plMain.Controls.Add(this.plBidFile2);
            this.plMain.Controls.Add(this.plBidFile1);
            this.plMain.Location = new System.Drawing.Point(87, 15);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(766, 722);
            this.plMain.TabIndex = 0;
            // 
            // plBidFile1
            // 
            this.plBidFile1.BackColor = System.Drawing.Color.White;
            this.plBidFile1.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBidFile1.Location = new System.Drawing.Point(0, 0);
            this.plBidFile1.Name = "plBidFile1";
            this.plBidFile1.Size = new System.Drawing.Size(766, 197);
            this.plBidFile1.TabIndex = 0;
            // 
            // plProjectList
            // 
            this.plProjectList.BackColor = System.Drawing.Color.White;
            this.plProjectList.Dock = System.Windows.Forms.DockStyle.Top;
            this.plProjectList.Location = new System.Drawing.Point(0, 377);
            this.plProjectList.Name = "plProjectList";
            this.plProjectList.Size = new System.Drawing.Size(766, 180);
            this.plProjectList.TabIndex = 2;
            // 
            // plOpenList
            // 
            this.plOpenList.BackColor = System.Drawing.Color.White;
            this.plOpenList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plOpenList.Location = new System.Drawing.Point(0, 557);
            this.plOpenList.Name = "plOpenList";
            this.plOpenList.Size = new System.Drawing.Size(766, 165);
            this.plOpenList.TabIndex = 3;
            // 
            // plBidFile2
            // 
            this.plBidFile2.BackColor = System.Drawing.Color.White;
            this.plBidFile2.Dock = System.Windows.Forms.DockStyle.Top;
            this.plBidFile2.Location = new System.Drawing.Point(0, 197);
            this.plBidFile2.Name = "plBidFile2";
            this.plBidFile2.Size = new System.Drawing.Size(766, 180);
            this.plBidFile2.TabIndex = 1;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repositoryItemHyperLinkEdit1.Appearance.Options.UseFont = true;
            this.repositoryItemHyperLinkEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemHyperLinkEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.Caption = "重新上传";
            this.repositoryItemHyperLinkEdit1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(131)))), ((int)(((byte)(255)))));
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            this.repositoryItemHyperLinkEdit1.NullText = "重新上传";
            // 
            // repositoryItemMyHyperLinkEdit1
            // 
            this.repositoryItemMyHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemMyHyperLinkEdit1.Name = "repositoryItemMyHyperLinkEdit1";
            // 
            // ucBidFileImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(245)))));
            this.Controls.Add(this.plMain);
            this.Name = "ucBidFileImport";
            this.Size = new System.Drawing.Size(948, 754);
            this.Load += new System.EventHandler(this.ucBidFileImport_Load);
            this.plMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMyHyperLinkEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private RepositoryItemMyHyperLinkEdit repositoryItemHyperLinkEdit1;
        private RepositoryItemMyHyperLinkEdit repositoryItemMyHyperLinkEdit1;
        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.Panel plOpenList;
        private System.Windows.Forms.Panel plProjectList;
        private System.Windows.Forms.Panel plBidFile1;
        private System.Windows.Forms.Panel plBidFile2;
    }
}
