using System;
using System.IO;
using Aspose.Words;
using BridaLin.Common.Utility;

namespace BridaLin.Word.Utility
{
    /// <summary>
    /// Word文档操作
    /// </summary>
    public static class OfficeWordHelper
    {
        /// <summary>
        /// 将文档另存为pdf文件
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="pdfPath">pdf文件路径</param>
        public static void SaveAsPdf(Document doc, string pdfPath)
        {
            try
            {
                doc.Save(pdfPath, SaveFormat.Pdf);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 将Word文件转换为同目录下的同名pdf文件
        /// </summary>
        /// <param name="wordPath">Word文件路径</param>
        public static void SavePdf(string wordPath)
        {
            try
            {
                Document doc = new Document(wordPath);
                doc.Save(Path.ChangeExtension(wordPath, ".pdf"), SaveFormat.Pdf);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
    }
}
