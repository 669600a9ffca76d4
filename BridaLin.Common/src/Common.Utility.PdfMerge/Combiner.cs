/*
 * Concatenates PDF files into one output file with PdfCopy. The constructor creates the file and
 * opens the document. AddFile may be called any number of times to append every page of a source
 * in order. Dispose finishes the document and closes the stream. TestSourceFile is a static
 * pre-check that sorts a source into missing, encrypted, unreadable or usable.
 */
using System;
using System.IO;
using iTextSharp.text.pdf;

namespace BridaLin.Common.Utility.PdfMerge
{
    /// <summary>
    /// pdf文件合并：依次加入文件，释放时写出合并结果
    /// </summary>
    public class Combiner : IDisposable
    {
        private readonly FileStream output;
        private readonly iTextSharp.text.Document document = new iTextSharp.text.Document();
        private readonly PdfCopy copy;
        /// <summary>
        /// Counts the pages appended so far. Dispose uses it to decide whether the document is
        /// closed.
        /// </summary>
        private int pages;

        public Combiner(string outputFile)
        {
            // FileMode.Create overwrites an existing output file of the same name.
            output = new FileStream(outputFile, FileMode.Create);
            copy = new PdfCopy(document, output);
            document.Open();
        }

        /// <summary>
        /// 加入一个pdf文件的全部页面，不能读取时返回false
        /// </summary>
        public bool AddFile(string fileName)
        {
            try
            {
                PdfReader reader = new PdfReader(fileName);
                // PdfReader numbers pages from 1, so the loop runs from 1 to NumberOfPages
                // inclusive.
                for (int page = 1; page <= reader.NumberOfPages; page++)
                {
                    copy.AddPage(copy.GetImportedPage(reader, page));
                    pages++;
                }
                // FreeReader releases what PdfCopy keeps for this reader before the reader itself
                // is closed.
                copy.FreeReader(reader);
                reader.Close();
                return true;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and false is returned. Pages copied from this
                // file before the failure stay in the output and in the count.
                LogHelper.WriteException(ex);
                return false;
            }
        }

        public void Dispose()
        {
            // With zero pages appended, the document is left unclosed and only the file stream is
            // closed.
            if (pages > 0)
            {
                document.Close();
            }
            output.Close();
        }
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
                    // A file that opens without a password but is still encrypted is reported as
                    // FileProtect, not OK.
                    return reader.IsEncrypted() ? SourceTestResult.FileProtect : SourceTestResult.OK;
                }
                finally
                {
                    reader.Close();
                }
            }
            catch (BadPasswordException)
            {
                // This catch must stay ahead of the general one. Otherwise a password-protected
                // file would be reported as FileHasError.
                return SourceTestResult.FileProtect;
            }
            catch (Exception)
            {
                return SourceTestResult.FileHasError;
            }
        }
    }
}
