/*
 * Extension methods on a file path that read and write objects as UTF-8 XML with XmlSerializer,
 * creating the folder on save. Errors are logged and turned into default(T) or false. A caller of
 * LoadFromXml therefore cannot tell a missing file from a damaged one.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// XML序列化文件读写
    /// </summary>
    public static class XMLHelp
    {
        /// <summary>
        /// 读取XML文件为对象，失败返回默认值
        /// </summary>
        public static T LoadFromXml<T>(this string filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    // For reference types this is null, so callers must check the result before
                    // using it.
                    return default(T);
                }
                using (StreamReader reader = new StreamReader(filePath, Encoding.UTF8))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return default(T);
            }
        }

        /// <summary>
        /// 对象保存为XML文件
        /// </summary>
        public static bool SaveToXML(this string filePath, object obj)
        {
            try
            {
                string dir = Path.GetDirectoryName(filePath);
                // The folder is created first so that saving into a new subfolder does not throw.
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // Passing false replaces any existing file instead of appending to it.
                using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8))
                {
                    // Serializes by the runtime type of obj, so LoadFromXml must be called with
                    // that same type to read the file back.
                    new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
        }
    }
}
