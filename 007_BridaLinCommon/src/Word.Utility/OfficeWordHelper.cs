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

        /// <summary>
        /// 以流读取Word文件（不占用原文件）并另存为.doc文件
        /// </summary>
        /// <param name="sourcePath">Word文件路径</param>
        /// <param name="docPath">.doc文件路径</param>
        public static void SaveDocByStream(string sourcePath, string docPath)
        {
            try
            {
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
                model = new EvalMethodVM { EvalStepList = new List<EvalStepVM>() };
                foreach (Table table in doc.GetChildNodes(NodeType.Table, true))
                {
                    if (table.Rows.Count < 2)
                        continue;
                    List<string> header = CellTexts(table.Rows[1]);
                    int name = header.IndexOf("评审因素");
                    int content = header.FindIndex(h => h == "评审标准" || h == "评分标准");
                    int score = header.IndexOf("分值");
                    if (name < 0 || content < 0)
                        continue;
                    int sort = model.EvalStepList.Count + 1;
                    EvalStepVM step = new EvalStepVM
                    {
                        StepID = "STEP" + sort.ToString("00"),
                        StepName = CellTexts(table.Rows[0]).First(),
                        StepType = (int)(score < 0 ? StepType.FirValReview : StepType.BidLevelScore),
                        SortNumber = sort,
                        ConformItemList = new List<EvalConformItemVM>(),
                        TechnologyItemList = new List<TechnologyItemVM>()
                    };
                    for (int i = 2; i < table.Rows.Count; i++)
                    {
                        List<string> cells = CellTexts(table.Rows[i]);
                        if (cells.Count <= Math.Max(Math.Max(name, content), score) || string.IsNullOrEmpty(cells[name]))
                            continue;
                        EvalItemVM item = score < 0 ? (EvalItemVM)new EvalConformItemVM() : new TechnologyItemVM { Score = cells[score] };
                        item.SortNumber = i - 1;
                        item.ID = step.StepID + "-" + item.SortNumber;
                        item.ItemParentID = "0";
                        item.ItemName = cells[name];
                        item.ItemContent = cells[content];
                        item.Level = 1;
                        item.IsCatalog = 0;
                        if (score < 0)
                            step.ConformItemList.Add((EvalConformItemVM)item);
                        else
                            step.TechnologyItemList.Add((TechnologyItemVM)item);
                    }
                    model.EvalStepList.Add(step);
                }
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
                list = new List<MaterialListVM>();
                bool found = false;
                foreach (Table table in doc.GetChildNodes(NodeType.Table, true))
                {
                    if (table.Rows.Count == 0)
                        continue;
                    List<string> header = CellTexts(table.Rows[0]);
                    int code = header.IndexOf("资料编号");
                    int name = header.IndexOf("资料名称");
                    if (code < 0 || name < 0)
                        continue;
                    found = true;
                    foreach (Row row in table.Rows.Skip(1))
                    {
                        List<string> cells = CellTexts(row);
                        if (cells.Count > Math.Max(code, name))
                        {
                            list.Add(new MaterialListVM { MaterialCode = cells[code], MaterialName = cells[name] });
                        }
                    }
                }
                if (!found)
                {
                    errMsg = "未找到资料清单表格！";
                }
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
        /// 表格行各单元格的文字
        /// </summary>
        internal static List<string> CellTexts(Row row)
        {
            return row.Cells.Select(cell => cell.ToString(SaveFormat.Text).Trim()).ToList();
        }
    }
}
