using System;
using System.IO;
using iTextSharp.text.pdf;

namespace BridaLin.Common.Utility.PdfMerge
{
    /// <summary>
    /// pdf文件合并
    /// </summary>
    public class Combiner
    {
        /// <summary>
        /// 源文件检查结果
        /// </summary>
        public enum SourceTestResult
        {
            OK,
            FileNotFound,
            FileProtect,
            FileHasError
        }

        /// <summary>
        /// 检查pdf文件能否读取合并：不存在、已加密或已损坏
        /// </summary>
        public static SourceTestResult TestSourceFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return SourceTestResult.FileNotFound;
            }
            try
            {
                PdfReader reader = new PdfReader(fileName);
                try
                {
                    return reader.IsEncrypted() ? SourceTestResult.FileProtect : SourceTestResult.OK;
                }
                finally
                {
                    reader.Close();
                }
            }
            catch (BadPasswordException)
            {
                return SourceTestResult.FileProtect;
            }
            catch (Exception)
            {
                return SourceTestResult.FileHasError;
            }
        }
    }
}
