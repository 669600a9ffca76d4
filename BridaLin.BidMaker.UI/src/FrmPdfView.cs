/*
 * Shows a PDF in the embedded AxHWPostil control. The path given to the constructor is loaded when
 * the form loads, and the document is closed when the form closes.
 */
using System;
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// pdf文件预览
    /// </summary>
    public partial class FrmPdfView : Form
    {
        private readonly string filePath;

        public FrmPdfView(string filePath, string title, bool isTwoStage)
        {
            InitializeComponent();
            this.filePath = filePath;
            this.Text = title;
        }

        private void FrmPdfView_Load(object sender, EventArgs e)
        {
            axHWPostil1.LoadFile(filePath);
        }

        private void FrmPdfView_FormClosed(object sender, FormClosedEventArgs e)
        {
            axHWPostil1.CloseDoc(0);
        }
    }
}
