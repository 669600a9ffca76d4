/*
 * Builds one PDF from chapter files. Chapters are sorted by SortNum, and each is mapped to a PDF
 * of the same name in its own folder. Chapters with no such PDF are dropped. Their pages are then
 * copied in order, with one top-level bookmark per chapter that holds the chapter's own bookmarks,
 * shifted to their new page numbers. Separate Aspose helpers join chapter Word documents into one
 * document and turn a Word document into PDF.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.util;
using BridaLin.ViewModel;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace BridaLin.Common.Utility.PdfMerge
{
    /// <summary>
    /// pdf文件合并
    /// </summary>
    public static class PdfHelper
    {
        /// <summary>
        /// 按章节顺序合并章节pdf文件（iTextSharp），每个章节生成一个书签
        /// </summary>
        /// <param name="chapters">章节</param>
        /// <param name="outPdfPath">合并后的pdf文件路径</param>
        public static void MergePDFFilesByiTextSharp(List<FileChapterVM> chapters, string outPdfPath)
        {
            // Delegates unchanged to MergeChapters, as MergePDFFiles does, so both entry points
            // behave the same.
            MergeChapters(chapters, outPdfPath);
        }

        /// <summary>
        /// 按章节顺序合并章节pdf文件，每个章节生成一个书签
        /// </summary>
        /// <param name="chapters">章节</param>
        /// <param name="outPdfPath">合并后的pdf文件路径</param>
        public static void MergePDFFiles(List<FileChapterVM> chapters, string outPdfPath)
        {
            MergeChapters(chapters, outPdfPath);
        }

        /// <summary>
        /// 按顺序把章节的Word文档合并为一个Word文档
        /// </summary>
        public static void MergeWordFile(List<FileChapterVM> chapters, string docPath)
        {
            Aspose.Words.Document merged = null;
            foreach (FileChapterVM chapter in chapters)
            {
                Aspose.Words.Document doc = new Aspose.Words.Document(chapter.FilePath);
                if (merged == null)
                {
                    // The first chapter's document becomes the base. Each later one is appended to
                    // it with its own formatting kept. An empty list saves nothing.
                    merged = doc;
                }
                else
                {
                    merged.AppendDocument(doc, Aspose.Words.ImportFormatMode.KeepSourceFormatting);
                }
            }
            if (merged != null)
            {
                merged.Save(docPath);
            }
        }

        /// <summary>
        /// Word文档转换为pdf文件
        /// </summary>
        public static void Word2PDF(string wordPath, string pdfPath)
        {
            Aspose.Words.Document doc = new Aspose.Words.Document(wordPath);
            // The format is passed explicitly as Pdf, so the output is PDF whatever extension
            // pdfPath has.
            doc.Save(pdfPath, Aspose.Words.SaveFormat.Pdf);
        }

        /// <summary>
        /// 章节的pdf文件：Word章节取同目录下转换好的同名pdf
        /// </summary>
        private static string GetChapterPdf(FileChapterVM chapter)
        {
            if (chapter == null || string.IsNullOrEmpty(chapter.FilePath))
            {
                return null;
            }
            // Only the extension changes: "ch1.docx" becomes "ch1.pdf", and a chapter that is
            // already "ch1.pdf" maps to itself. A missing PDF yields null.
            string pdfPath = Path.ChangeExtension(chapter.FilePath, ".pdf");
            return File.Exists(pdfPath) ? pdfPath : null;
        }

        private static void MergeChapters(List<FileChapterVM> chapters, string outPdfPath)
        {
            // A null list counts as empty. A null chapter sorts as 0 and is then dropped because
            // GetChapterPdf returns null for it. OrderBy is stable, so chapters with equal SortNum
            // keep their list order.
            List<string> lstPdf = (chapters ?? new List<FileChapterVM>()).OrderBy(c => c == null ? 0 : c.SortNum)
                .Select(GetChapterPdf).Where(p => p != null).ToList();
            if (lstPdf.Count == 0)
            {
                // With no PDF found, the method returns without creating or touching the output
                // file.
                return;
            }
            try
            {
                Document document = new Document();
                using (FileStream fs = new FileStream(outPdfPath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    PdfCopy copy = new PdfCopy(document, fs);
                    document.Open();
                    List<INullValueDictionary<string, object>> outlines = new List<INullValueDictionary<string, object>>();
                    // Holds the 1-based page in the merged file where the next chapter starts. It
                    // is advanced by each chapter's page count.
                    int pageIndex = 1;
                    foreach (string file in lstPdf)
                    {
                        PdfReader reader = new PdfReader(file);
                        int pageCount = reader.NumberOfPages;
                        for (int i = 1; i <= pageCount; i++)
                        {
                            copy.AddPage(copy.GetImportedPage(reader, i));
                        }

                        INullValueDictionary<string, object> outline = new NullValueDictionary<string, object>();
                        // The bookmark title is the PDF's file name without its extension, for
                        // example "ch1" for "ch1.pdf".
                        outline["Title"] = Path.GetFileNameWithoutExtension(file);
                        outline["Action"] = "GoTo";
                        // This is a SimpleBookmark destination of the form "page Fit". Example:
                        // chapter A has 3 pages and chapter B has 5, so A gets "1 Fit" and B gets
                        // "4 Fit".
                        outline["Page"] = pageIndex + " Fit";
                        IList<INullValueDictionary<string, object>> kids = SimpleBookmark.GetBookmark(reader);
                        if (kids != null && kids.Count > 0)
                        {
                            // Shifts the chapter's own bookmarks by the pages placed before it;
                            // the null range means all pages. In the example, B's bookmark to its
                            // page 2 moves to merged page 5.
                            SimpleBookmark.ShiftPageNumbers(kids, pageIndex - 1, null);
                            outline["Kids"] = kids;
                        }
                        outlines.Add(outline);

                        copy.FreeReader(reader);
                        reader.Close();
                        pageIndex += pageCount;
                    }
                    copy.Outlines = outlines;
                    // Tells the viewer to open with the bookmark panel shown.
                    copy.ViewerPreferences = PdfWriter.PageModeUseOutlines;
                    // Closing the document finishes the PDF while the stream is still open, before
                    // the using block disposes it.
                    document.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged rather than thrown. Because the using block has already
                // disposed the stream, the partial output can be deleted. Callers learn of a
                // failure only when the file is missing.
                LogHelper.WriteException(ex);
                if (File.Exists(outPdfPath))
                {
                    File.Delete(outPdfPath);
                }
            }
        }
    }
}
