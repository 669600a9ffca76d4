using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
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
            return ToEvalTable(list, IsContainID, "评审标准");
        }

        /// <summary>
        /// 评分项转表格：评审项各级名称、评分标准、分值
        /// </summary>
        public static DataTable ToEvalTechnologyTable(List<TechnologyItemVM> list, bool IsContainID)
        {
            DataTable dt = ToEvalTable(list, IsContainID, "评分标准");
            if (dt == null)
                return null;
            dt.Columns.Add("分值");
            List<TechnologyItemVM> leaves = Leaves(list);
            for (int i = 0; i < leaves.Count; i++)
            {
                dt.Rows[i]["分值"] = leaves[i].Score;
            }
            return dt;
        }

        /// <summary>
        /// 文件是否被编辑程序占用：不能独占打开，或有Word的"~$"所有者文件、LibreOffice的".~lock.文件名#"锁文件
        /// </summary>
        public static bool IsFileInUse(string fileName)
        {
            string dir = Path.GetDirectoryName(fileName);
            string name = Path.GetFileName(fileName);
            if (File.Exists(Path.Combine(dir, ".~lock." + name + "#")) || (name.Length > 2 && File.Exists(Path.Combine(dir, "~$" + name.Substring(2)))))
            {
                return true;
            }
            try
            {
                using (new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        /// <summary>
        /// 文档的XML目录
        /// </summary>
        public static string GetDocXmlDir(string docFile)
        {
            return Path.GetDirectoryName(docFile);
        }

        /// <summary>
        /// 每个评审项（非目录）一行，按树的顺序；一级到末级各占一列，本级以下填本项名称，以便合并单元格
        /// </summary>
        private static DataTable ToEvalTable<T>(List<T> list, bool IsContainID, string contentColumn) where T : EvalItemVM
        {
            if (list == null || list.Count == 0)
                return null;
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
                for (T node = item; node != null && !path.Contains(node); node = list.FirstOrDefault(p => p.ID == node.ItemParentID))
                {
                    path.Insert(0, node);
                }
                for (int level = 1; level <= maxLevel; level++)
                {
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
            IEnumerable<T> children = list.Where(item => parent == null
                ? string.IsNullOrEmpty(item.ItemParentID) || item.ItemParentID == "0"
                : item.ItemParentID == parent.ID).OrderBy(item => item.SortNumber);
            foreach (T item in children)
            {
                if (item.IsCatalog == 1)
                    AddLeaves(list, item, leaves);
                else
                    leaves.Add(item);
            }
        }
    }
}
