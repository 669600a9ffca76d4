/*
 * Builds a DataTable from any list by reflection. Each dictionary entry becomes a column named by
 * its value and is filled from the property named by its key.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 对象列表转换
    /// </summary>
    public static class ModelToVMHelpers
    {
        /// <summary>
        /// 按标题字典（属性名→列名）把对象列表转换为表格
        /// </summary>
        public static DataTable ConvertToDataTable(Dictionary<string, string> dicTitle, IList list)
        {
            DataTable table = new DataTable();
            foreach (var title in dicTitle)
            {
                // Columns added by name are string columns, so every value is stored as text, and
                // a repeated column name throws.
                table.Columns.Add(title.Value);
            }
            // A null list gives a table with all the columns but no rows.
            foreach (object item in list ?? new List<object>())
            {
                DataRow row = table.NewRow();
                foreach (var title in dicTitle)
                {
                    var property = item.GetType().GetProperty(title.Key);
                    // Properties are looked up on each item's own type, so a property an item
                    // lacks leaves that cell empty.
                    row[title.Value] = property == null ? null : property.GetValue(item, null);
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
