/*
 * When the form loads, it creates two ucImportFile controls, sets one to the business bid file
 * type and the other to the technical bid file type, and docks both to the top of plMain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    public partial class frmBidFileMerge : Form
    {
        List<BidFileAttr> lstBidFileAttr = new List<BidFileAttr>();
        public frmBidFileMerge()
        {
            InitializeComponent();
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {

        }

        private void btnAttachImport_Click(object sender, EventArgs e)
        {

        }

        private void frmBidFileMerge_Load(object sender, EventArgs e)
        {
            // Both controls are added to plMain, not to plGrid, and docked Top, so they stack
            // along plMain's top edge.
            ucImportFile busBidFile = new ucImportFile();
            busBidFile.SetImportFileType(EmBidFileType.BusBidFile);
            plMain.Controls.Add(busBidFile);
            busBidFile.Dock = DockStyle.Top;

            ucImportFile techBidFile = new ucImportFile();
            techBidFile.SetImportFileType(EmBidFileType.TechBidFile);
            plMain.Controls.Add(techBidFile);
            techBidFile.Dock = DockStyle.Top;
        }
    }
}
