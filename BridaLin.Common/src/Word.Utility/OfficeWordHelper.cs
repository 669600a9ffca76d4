/*
 * Word document work on Aspose.Words: conversion to PDF and .doc, parsing the evaluation-method
 * and material-list chapters from their tables, and splitting a document into chapter files at
 * headings of one outline level. Every method logs its exceptions through LogHelper. The
 * converters return nothing, the parsers report through a bool and errMsg, and Split returns
 * whatever chapter list it had built when it stopped. Split indexes the flattened body with
 * BodyNodes and HeadingLevel, and the parsers share CellTexts with CommonHelper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Tables;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;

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
                // Exceptions are logged and swallowed, so a caller sees no failure apart from the
                // log.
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
                // The pdf sits beside the Word file with the extension swapped, e.g. a.docx gives
                // a.pdf.
                doc.Save(Path.ChangeExtension(wordPath, ".pdf"), SaveFormat.Pdf);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 以流读取Word文件（不占用原文件）并另存为.doc文件
        /// </summary>
        /// <param name="sourcePath">Word文件路径</param>
        /// <param name="docPath">.doc文件路径</param>
        public static void SaveDocByStream(string sourcePath, string docPath)
        {
            try
            {
                // FileShare.ReadWrite lets the source be read while another program still has it
                // open for writing.
                using (FileStream stream = new FileStream(sourcePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    Document doc = new Document(stream);
                    doc.Save(docPath, SaveFormat.Doc);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 读取评标办法章节并保存为评标办法XML。每张评审表为一个评审步骤：第一行为步骤名称，
        /// 第二行为表头（评审因素、评审标准；评分步骤为评审因素、评分标准、分值），其后每行一个评审项
        /// </summary>
        /// <param name="docPath">评标办法章节文件</param>
        /// <param name="xmlPath">评标办法XML文件</param>
        public static bool AsposeAnalysisEvalMethod(string docPath, string xmlPath, ref EvalMethodVM model, ref string errMsg)
        {
            try
            {
                Document doc = new Document(docPath);
                // model is replaced before parsing, so on failure the caller gets a partial or
                // empty model, not the one passed in.
                model = new EvalMethodVM { EvalStepList = new List<EvalStepVM>() };
                foreach (Table table in doc.GetChildNodes(NodeType.Table, true))
                {
                    // A table needs a title row and a header row; shorter tables are skipped.
                    if (table.Rows.Count < 2)
                        continue;
                    List<string> header = CellTexts(table.Rows[1]);
                    int nameColumn = header.IndexOf("评审因素");
                    int contentColumn = header.FindIndex(h => h == "评审标准" || h == "评分标准");
                    int scoreColumn = header.IndexOf("分值");
                    // Tables lacking either the factor column or a standard column are skipped and
                    // use no step number.
                    if (nameColumn < 0 || contentColumn < 0)
                        continue;
                    // Only kept tables are numbered, so the second accepted table becomes "STEP02"
                    // with SortNumber 2.
                    int sort = model.EvalStepList.Count + 1;
                    // The name is the first cell of row 0; a row without cells makes First throw,
                    // and the whole parse fails through the catch. With no 分值 column the step is
                    // FirValReview, otherwise BidLevelScore.
                    EvalStepVM step = new EvalStepVM
                    {
                        StepID = "STEP" + sort.ToString("00"),
                        StepName = CellTexts(table.Rows[0]).First(),
                        StepType = (int)(scoreColumn < 0 ? StepType.FirValReview : StepType.BidLevelScore),
                        SortNumber = sort,
                        ConformItemList = new List<EvalConformItemVM>(),
                        TechnologyItemList = new List<TechnologyItemVM>()
                    };
                    for (int i = 2; i < table.Rows.Count; i++)
                    {
                        List<string> cells = CellTexts(table.Rows[i]);
                        // Rows too short for a used column, or with an empty factor name, are
                        // skipped; a scoreColumn of -1 does not raise the length needed.
                        if (cells.Count <= Math.Max(Math.Max(nameColumn, contentColumn), scoreColumn) || string.IsNullOrEmpty(cells[nameColumn]))
                            continue;
                        EvalItemVM item = scoreColumn < 0 ? (EvalItemVM)new EvalConformItemVM() : new TechnologyItemVM { Score = cells[scoreColumn] };
                        // SortNumber follows the table row, so row index 2 gives 1 and skipped
                        // rows leave gaps; IDs read like "STEP01-3".
                        item.SortNumber = i - 1;
                        item.ID = step.StepID + "-" + item.SortNumber;
                        // Every item is a level-1 root and not a catalog, so ToEvalTable later
                        // gives these steps one name column.
                        item.ItemParentID = "0";
                        item.ItemName = cells[nameColumn];
                        item.ItemContent = cells[contentColumn];
                        item.Level = 1;
                        item.IsCatalog = 0;
                        if (scoreColumn < 0)
                            step.ConformItemList.Add((EvalConformItemVM)item);
                        else
                            step.TechnologyItemList.Add((TechnologyItemVM)item);
                    }
                    model.EvalStepList.Add(step);
                }
                // A document with no recognised table fails with a message and writes no XML.
                if (model.EvalStepList.Count == 0)
                {
                    errMsg = "未找到评审表格！";
                    return false;
                }
                return XMLHelp.SaveToXML(xmlPath, model);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                errMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 读取资料清单章节：表头含“资料编号”“资料名称”的表格，其后每行一项（含编号为空的行）
        /// </summary>
        /// <param name="docPath">资料清单章节文件</param>
        public static bool AsposeAnalysisMaterialListResult(string docPath, ref List<MaterialListVM> list, ref string errMsg)
        {
            try
            {
                Document doc = new Document(docPath);
                // list is replaced first; every table whose first row has both headers adds its
                // rows, so several matching tables are concatenated.
                list = new List<MaterialListVM>();
                bool found = false;
                foreach (Table table in doc.GetChildNodes(NodeType.Table, true))
                {
                    if (table.Rows.Count == 0)
                        continue;
                    List<string> header = CellTexts(table.Rows[0]);
                    int codeColumn = header.IndexOf("资料编号");
                    int nameColumn = header.IndexOf("资料名称");
                    if (codeColumn < 0 || nameColumn < 0)
                        continue;
                    found = true;
                    foreach (Row row in table.Rows.Skip(1))
                    {
                        List<string> cells = CellTexts(row);
                        // Rows too short for either column are dropped, but rows with empty cells
                        // are kept as read.
                        if (cells.Count > Math.Max(codeColumn, nameColumn))
                        {
                            list.Add(new MaterialListVM { MaterialCode = cells[codeColumn], MaterialName = cells[nameColumn] });
                        }
                    }
                }
                if (!found)
                {
                    errMsg = "未找到资料清单表格！";
                }
                // true even when the matching tables have no data rows.
                return found;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                errMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 按标题拆分Word文档：从指定大纲级别的标题起，到下一个同级或更高级标题前为一章，
        /// 各章以章节名称命名另存为.doc文件
        /// </summary>
        /// <param name="docPath">Word文件路径</param>
        /// <param name="outDir">章节文件目录</param>
        /// <param name="level">标题大纲级别（2：标题2）</param>
        /// <param name="chapters">章节列表：按名称对应标题的章节保留原章节信息，
        /// 未对应标题的章节不变，其余标题追加为新章节</param>
        /// <returns>章节列表</returns>
        public static List<FileChapterVM> Split(string docPath, string outDir, int level, List<FileChapterVM> chapters = null)
        {
            // Copies the list, not the chapter objects, so chapters matched by name are changed in
            // place for the caller as well.
            List<FileChapterVM> result = chapters == null ? new List<FileChapterVM>() : new List<FileChapterVM>(chapters);
            try
            {
                Document doc = new Document(docPath);
                // Body nodes of all sections form one list, so node indexes here match BodyNodes
                // of each clone.
                List<Node> nodes = BodyNodes(doc);
                // Only headings exactly at this level start chapters; content before the first one
                // belongs to no chapter.
                List<int> starts = Enumerable.Range(0, nodes.Count).Where(i => HeadingLevel(nodes[i]) == level).ToList();
                List<string> names = starts.Select(i => nodes[i].ToString(SaveFormat.Text).Trim()).ToList();
                // Takes the first chapter with the same trimmed name. Two headings with one name
                // map to a single chapter, so its file is written twice and the later chapter's
                // content is saved last.
                FileChapterVM[] owners = names.Select(n => result.FirstOrDefault(c => (c.ChapterName ?? "").Trim() == n)).ToArray();
                Directory.CreateDirectory(outDir);
                for (int k = 0; k < starts.Count; k++)
                {
                    if (owners[k] == null)
                    {
                        // New chapters are numbered after the current highest SortNum, or 1 for an
                        // empty list, and start in the unconverted, ungenerated and unsigned
                        // states.
                        owners[k] = new FileChapterVM
                        {
                            ChapterID = Guid.NewGuid().ToString(),
                            ChapterName = names[k],
                            SortNum = result.Count == 0 ? 1 : result.Max(c => c.SortNum) + 1,
                            IsTransform = "未转换",
                            IsCreate = "未生成",
                            IsSign = "未签章",
                            IsMust = 1,
                            IsUseSign = 1
                        };
                        result.Add(owners[k]);
                    }
                    // Control characters and \ / : * ? " < > | become '_', e.g. "第一章 投标须知?" gives
                    // "第一章 投标须知_"; an empty name gives ".doc".
                    string fileName = new string((owners[k].ChapterName ?? "").Trim().Select(c => char.IsControl(c) || "\\/:*?\"<>|".IndexOf(c) >= 0 ? '_' : c).ToArray());
                    owners[k].FileDir = outDir;
                    owners[k].FilePath = Path.Combine(outDir, fileName + ".doc");
                    int end = starts[k] + 1;
                    // Body text, deeper headings and tables extend the chapter, which ends at the
                    // next heading of this level or higher. At level 2, [H2 A, text, H3, table, H2
                    // B] makes A cover the first four nodes.
                    while (end < nodes.Count && HeadingLevel(nodes[end]) > level)
                        end++;
                    // Each chapter is cut from a fresh full clone, so the source document stays
                    // intact and clone indexes line up with nodes.
                    Document part = doc.Clone();
                    List<Node> partNodes = BodyNodes(part);
                    for (int i = 0; i < partNodes.Count; i++)
                    {
                        // Removing nodes from the document does not change partNodes, so the
                        // indexes stay valid through the loop.
                        if (i < starts[k] || i >= end)
                            partNodes[i].Remove();
                    }
                    part.Save(owners[k].FilePath, SaveFormat.Doc);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and the chapters built so far are returned, possibly some
                // without a saved file.
                LogHelper.WriteException(ex);
            }
            return result;
        }

        /// <summary>
        /// 文档各节正文中的段落、表格等节点
        /// </summary>
        private static List<Node> BodyNodes(Document doc)
        {
            List<Node> nodes = new List<Node>();
            foreach (Section section in doc.Sections)
            {
                // Only direct children of each body, such as paragraphs and tables, are taken;
                // paragraphs nested inside tables are not.
                nodes.AddRange(section.Body.GetChildNodes(NodeType.Any, false).Cast<Node>());
            }
            return nodes;
        }

        /// <summary>
        /// 节点的标题级别（1~9），非标题为10以上
        /// </summary>
        private static int HeadingLevel(Node node)
        {
            Paragraph paragraph = node as Paragraph;
            // Non-paragraphs such as tables get int.MaxValue, so they never start or end a
            // chapter; outline Level1 gives 1.
            return paragraph == null ? int.MaxValue : (int)paragraph.ParagraphFormat.OutlineLevel + 1;
        }

        /// <summary>
        /// 表格行各单元格的文字
        /// </summary>
        internal static List<string> CellTexts(Row row)
        {
            // Cell texts in order and trimmed, so header lookups like IndexOf("评审因素") match
            // despite surrounding spaces.
            return row.Cells.Select(cell => cell.ToString(SaveFormat.Text).Trim()).ToList();
        }
    }
}
