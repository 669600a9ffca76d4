/*
 * Extension helpers for the UI and data layers. SafeInvoke runs a delegate on a control's own
 * thread and skips it once the control is gone. Small converters cover enums, Base64 text,
 * database time strings, digit checks and full-width characters. ToModel copies same-named
 * properties between two types by reflection.
 */
using System;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 扩展方法
    /// </summary>
    public static class ExtensionMethod
    {
        public delegate void InvokeHandler();

        /// <summary>
        /// 在控件所在线程上执行；控件已释放（如已返回首页）时不再执行。后台线程先等控件句柄创建完成
        /// （Mono在创建句柄的过程中即引发Load，此时控件尚未记下其线程，调用会在后台线程上直接执行）
        /// </summary>
        public static void SafeInvoke(this System.Windows.Forms.Control control, InvokeHandler handler)
        {
            // Only thread-pool threads wait. For up to 10000 ms they spin until the control
            // reports InvokeRequired, meaning its handle now exists, or until it is disposed. A
            // handle that never appears just ends the wait after the timeout.
            if (Thread.CurrentThread.IsThreadPoolThread)
            {
                SpinWait.SpinUntil(() => control.InvokeRequired || control.IsDisposed, 10000);
            }
            // A disposed control, or one being disposed, drops the handler silently, so callers
            // get no exception and no call.
            if (control.IsDisposed || control.Disposing)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                // Control.Invoke is synchronous, so the caller resumes only after the handler has
                // run on the UI thread.
                control.Invoke(handler);
            }
            else
            {
                handler();
            }
        }

        /// <summary>
        /// 枚举值
        /// </summary>
        public static int ToInt32(this Enum value)
        {
            // Converts through the enum's underlying value, for example ConfirmButtonType.OkCancel
            // gives 1.
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Base64解码为UTF-8字符串
        /// </summary>
        public static string FromBase64String(this string value)
        {
            // Throws FormatException for input that is not valid Base64. The decoded bytes are
            // read as UTF-8.
            return Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }

        /// <summary>
        /// 数据库时间格式 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public static string ToDbString(this DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 是否全为数字
        /// </summary>
        public static bool IsNumber(this string value)
        {
            // Null and empty give false. In .NET, \d also matches other Unicode decimal digits,
            // not only 0-9.
            return !string.IsNullOrEmpty(value) && Regex.IsMatch(value, @"^\d+$");
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// 枚举值的数字字符串，如 AuditType.prebid → "1"
        /// </summary>
        public static string ToNumericString(this Enum value)
        {
            return Convert.ToInt32(value).ToString();
        }

        /// <summary>
        /// 整数的字符串
        /// </summary>
        public static string ToNumericString(this int value)
        {
            return value.ToString();
        }

        /// <summary>
        /// 全角转半角
        /// </summary>
        public static string ToDBC(this string value)
        {
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // The ideographic space U+3000 becomes an ordinary space.
                if (chars[i] == '\u3000')
                    chars[i] = ' ';
                else if (chars[i] > '\uFF00' && chars[i] < '\uFF5F')
                    chars[i] = (char)(chars[i] - 0xFEE0);
            }
            return new string(chars);
        }

        /// <summary>
        /// 按同名属性复制为另一类型的对象（视图模型与模型互转）
        /// </summary>
        public static D ToModel<S, D>(this S source) where D : new()
        {
            D target = new D();
            // Reads the properties of the static type S, not the runtime type, so members found
            // only on a subclass of S are not copied.
            foreach (PropertyInfo from in typeof(S).GetProperties())
            {
                PropertyInfo to = typeof(D).GetProperty(from.Name);
                // A property is copied only when the target has a writable property of the same
                // name and an assignable type. All other target properties keep their defaults
                // from new D().
                if (to != null && to.CanWrite && from.CanRead && to.PropertyType.IsAssignableFrom(from.PropertyType))
                {
                    // The value is assigned directly with no deep copy, so reference-type
                    // properties end up shared between source and target.
                    to.SetValue(target, from.GetValue(source, null), null);
                }
            }
            return target;
        }
    }
}
