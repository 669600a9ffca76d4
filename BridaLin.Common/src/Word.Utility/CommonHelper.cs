/*
 * Turns evaluation-item trees into DataTables for Word output, reads opening-list values back out
 * of a filled bid document, and checks whether a file is held open. Both table builders go through
 * ToEvalTable, which visits items in Leaves order, so rows and the score column line up.
 * AnalysisOpenListResult loads the required items from XML, gathers first-cell/second-cell pairs
 * from every Word table, then checks and saves the values as result XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Aspose.Words;
using Aspose.Words.Tables;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using BridaLin.ViewModel;

namespace BridaLin.Word.Utility
{
    public static class CommonHelper
    {
        /// <summary>
        /// 符合性评审项转表格：评审项各级名称、评审标准
        /// </summary>
        public static DataTable ToEvalConformTable(List<EvalConformItemVM> list, bool IsContainID)
        {
            // No extra columns, so the result is exactly ToEvalTable's, including null for a null
            // or empty list.
            return ToEvalTable(list, IsContainID, "评审标准");
        }

        /// <summary>
        /// 评分项转表格：评审项各级名称、评分标准、分值
        /// </summary>
        public static DataTable ToEvalTechnologyTable(List<TechnologyItemVM> list, bool IsContainID)
        {
            // ToEvalTable and Leaves walk the tree in the same order, so row i belongs to leaf i
            // and the score can be set by index.
            DataTable dt = ToEvalTable(list, IsContainID, "评分标准");
            if (dt == null)
                return null;
            // The score column comes last, e.g. 评审项1, 评审项2, 评分标准, 分值.
            dt.Columns.Add("分值");
            List<TechnologyItemVM> leaves = Leaves(list);
            for (int i = 0; i < leaves.Count; i++)
            {
                dt.Rows[i]["分值"] = leaves[i].Score;
            }
            return dt;
        }

        /// <summary>
        /// 文件是否被占用：独占打开失败，或旁边有编辑程序的锁文件（Word的“~$”所有者文件、
        /// LibreOffice的“.~lock.文件名#”）。文件不存在时未被占用
        /// </summary>
        public static bool IsFileInUse(string fileName)
        {
            // GetFullPath makes a bare file name resolve to the current directory instead of an
            // empty one.
            string dir = Path.GetDirectoryName(Path.GetFullPath(fileName));
            string name = Path.GetFileName(fileName);
            // A LibreOffice lock file means the document is open there. For Word, an owner file
            // ~$port.docx marks Report.docx as open because "port.docx" ends the name; owner names
            // shorter than the file name never match.
            if (File.Exists(Path.Combine(dir, ".~lock." + name + "#")))
                return true;
            // Word 的所有者文件名为“~$”加文件名，文件名较长时去掉其前一两个字符
            if (Directory.Exists(dir) && Directory.GetFiles(dir, "~$*").Select(Path.GetFileName)
                .Any(owner => owner.Length >= name.Length && name.EndsWith(owner.Substring(2), StringComparison.OrdinalIgnoreCase)))
                return true;
            try
            {
                // An exclusive open fails while any other handle exists, so success means no one
                // else holds the file; the stream is closed at once.
                using (new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                }
                return false;
            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException and DirectoryNotFoundException derive from IOException, so
                // they must be caught first, or a missing file would count as in use.
                return false;
            }
            catch (DirectoryNotFoundException)
            {
                return false;
            }
            catch (IOException)
            {
                // Any other I/O failure, such as a sharing violation, counts as in use, as does a
                // denied permission below.
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
        }

        /// <summary>
        /// 从含开标一览表书签（PO_BidOpeningList）的Word文件读取开标项的值：表格中首格为开标项名称的行，
        /// 第二格为其值。开标项都已填写（报价、下浮率、费率为数字）时保存开标结果并返回true，否则msg为提示
        /// </summary>
        public static bool AnalysisOpenListResult(string wordPath, string openListPath, string resultPath, ref string msg)
        {
            try
            {
                // A missing or unreadable file throws here and ends in the catch, with the
                // exception text as msg.
                OpeningList openList = XMLHelp.LoadFromXml<OpeningList>(openListPath);
                Document doc = new Document(wordPath);
                // The bookmark only marks the document as an opening list; values are read from
                // every table in the document.
                if (openList == null || doc.Range.Bookmarks["PO_BidOpeningList"] == null)
                {
                    msg = "未找到开标一览表！";
                    return false;
                }
                Dictionary<string, string> values = new Dictionary<string, string>();
                foreach (Table table in doc.GetChildNodes(NodeType.Table, true))
                {
                    // Where runs lazily inside the loop, so ContainsKey sees pairs just added. The
                    // first row with a given first cell wins across all tables, duplicates are
                    // skipped without Add throwing, and rows with fewer than two cells are
                    // ignored.
                    foreach (List<string> cells in table.Rows.Select(OfficeWordHelper.CellTexts).Where(cells => cells.Count >= 2 && !values.ContainsKey(cells[0])))
                    {
                        values.Add(cells[0], cells[1]);
                    }
                }
                List<OpenListResultVM> results = new List<OpenListResultVM>();
                foreach (BidItem item in openList.BidItems)
                {
                    string value;
                    decimal number;
                    // Items are checked in list order; the first missing or blank one stops the
                    // run, so msg names only that item and nothing is saved.
                    if (!values.TryGetValue(item.FieldName, out value) || string.IsNullOrWhiteSpace(value))
                    {
                        msg = string.Format("开标项[{0}],未填写!", item.FieldName);
                        return false;
                    }
                    // Only price, down-rate and rate items must parse as decimal under the current
                    // culture: "12.5" passes, "约12万" fails.
                    if ((item.FieldType == FieldType.报价 || item.FieldType == FieldType.下浮率 || item.FieldType == FieldType.费率) && !decimal.TryParse(value, out number))
                    {
                        msg = string.Format("开标项[{0}]必须为数字!", item.FieldName);
                        return false;
                    }
                    // Value stores the cell text as written, not the parsed number; BidderID is
                    // null when no user is set.
                    results.Add(new OpenListResultVM { FieldID = item.FieldName, RealFieldID = item.FieldID, Value = value, BidderID = GlobalVariable.User == null ? null : GlobalVariable.User.Companyid });
                }
                // Returns whatever the save reports, so true means every item passed and the XML
                // was written.
                return XMLHelp.SaveToXML(resultPath, results);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 文档的XML目录
        /// </summary>
        public static string GetDocXmlDir(string docFile)
        {
            // Returns just the document's directory, e.g. "a\b.doc" gives "a"; no subfolder is
            // added.
            return Path.GetDirectoryName(docFile);
        }

        /// <summary>
        /// 每个评审项（非目录）一行，按树的顺序；一级到末级各占一列，本级以下填本项名称，以便合并单元格
        /// </summary>
        private static DataTable ToEvalTable<T>(List<T> list, bool IsContainID, string contentColumn) where T : EvalItemVM
        {
            // Returns null rather than an empty table, and ToEvalTechnologyTable passes that null
            // on.
            if (list == null || list.Count == 0)
                return null;
            // At least one name column, even if every Level is 0 or below.
            int maxLevel = Math.Max(1, list.Max(item => item.Level));
            DataTable dt = new DataTable();
            if (IsContainID)
                dt.Columns.Add("ID");
            for (int level = 1; level <= maxLevel; level++)
            {
                dt.Columns.Add("评审项" + level);
            }
            dt.Columns.Add(contentColumn);
            foreach (T item in Leaves(list))
            {
                DataRow row = dt.NewRow();
                if (IsContainID)
                    row["ID"] = item.ID;
                List<T> path = new List<T>();
                // Follows ItemParentID up from the leaf, inserting at the front so the path runs
                // root to leaf. The walk stops when no item has the parent ID, and the Contains
                // check stops a parent cycle.
                for (T node = item; node != null && !path.Contains(node); node = list.FirstOrDefault(p => p.ID == node.ItemParentID))
                {
                    path.Insert(0, node);
                }
                for (int level = 1; level <= maxLevel; level++)
                {
                    // Levels deeper than the path repeat its last entry, the leaf: with 3 columns
                    // and path [A, B] the row reads A, B, B, so equal cells can be merged.
                    row["评审项" + level] = path[Math.Min(level, path.Count) - 1].ItemName;
                }
                row[contentColumn] = item.ItemContent;
                dt.Rows.Add(row);
            }
            return dt;
        }

        private static List<T> Leaves<T>(List<T> list) where T : EvalItemVM
        {
            List<T> leaves = new List<T>();
            AddLeaves(list, null, leaves);
            return leaves;
        }

        private static void AddLeaves<T>(List<T> list, T parent, List<T> leaves) where T : EvalItemVM
        {
            // Roots have no parent or parent "0"; siblings sort by SortNumber, and a null sorts
            // before any number.
            IEnumerable<T> children = list.Where(item => parent == null
                ? string.IsNullOrEmpty(item.ItemParentID) || item.ItemParentID == "0"
                : item.ItemParentID == parent.ID).OrderBy(item => item.SortNumber);
            foreach (T item in children)
            {
                // Catalogs are descended into, not listed. Any other item is a leaf whose own
                // children are never visited, and items whose parent is absent from the list are
                // never reached.
                if (item.IsCatalog == 1)
                    AddLeaves(list, item, leaves);
                else
                    leaves.Add(item);
            }
        }
    }
}
