/*
 * Writes a DataTable into a Word document as a table at a named bookmark, one cell per column,
 * with an optional heading row of column names.
 */
using System.Data;
using Aspose.Words;

namespace BridaLin.Word.Utility
{
    public static class DocumentBuilderExtension
    {
        /// <summary>
        /// 在书签处插入表格：可选表头行，每行数据一行
        /// </summary>
        public static void ImportTableFromDataTable(this DocumentBuilder builder, DataTable dataTable, bool importColumnHeadings, string bookmarkName)
        {
            // isStart false and isAfter true put the cursor just after the bookmark's end, so the
            // table follows the bookmarked content.
            builder.MoveToBookmark(bookmarkName, false, true);
            builder.StartTable();
            if (importColumnHeadings)
            {
                foreach (DataColumn column in dataTable.Columns)
                {
                    builder.InsertCell();
                    builder.Write(column.ColumnName);
                }
                builder.EndRow();
            }
            foreach (DataRow row in dataTable.Rows)
            {
                foreach (DataColumn column in dataTable.Columns)
                {
                    builder.InsertCell();
                    // Every value goes through ToString, so a DBNull value writes an empty cell.
                    builder.Write(row[column].ToString());
                }
                builder.EndRow();
            }
            builder.EndTable();
        }
    }
}
