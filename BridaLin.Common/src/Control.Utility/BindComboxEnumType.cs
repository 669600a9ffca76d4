/*
 * Finds display text for an enum value by reflection, preferring its Description attribute over
 * the member name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace BridaLin.Control.Utility
{
    /// <summary>
    /// 枚举绑定下拉框
    /// </summary>
    public static class BindComboxEnumType<T> where T : struct
    {
        /// <summary>
        /// 枚举值的描述（Description），没有描述时为名称，值不存在时为空字符串
        /// </summary>
        public static string GetDescriptionByValue(int value)
        {
            // Enum.IsDefined needs a value of the enum's underlying type, so for an enum not based
            // on int this call throws.
            if (!Enum.IsDefined(typeof(T), value))
            {
                return string.Empty;
            }
            string name = Enum.GetName(typeof(T), value);
            // If several members share a value, GetName picks one of them, and that member's
            // attribute is used.
            DescriptionAttribute attr = typeof(T).GetField(name).GetCustomAttribute<DescriptionAttribute>();
            return attr == null ? name : attr.Description;
        }
    }
}
