/*
 * Wraps an XmlDocument that loads from a path or a string and reads a node's text or its children
 * by XPath.
 */
using System.Xml;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 自动更新配置文件（UpdateList.xml）读取
    /// </summary>
    public class XmlFiles : XmlDocument
    {
        public XmlFiles()
        {
        }

        public XmlFiles(string xmlFile)
        {
            this.Load(xmlFile);
        }

        public void LoadXMLString(string xml)
        {
            this.LoadXml(xml);
        }

        /// <summary>
        /// 节点文本
        /// </summary>
        public string GetNodeValue(string xpath)
        {
            // SelectSingleNode returns null when nothing matches, so an unmatched path throws
            // NullReferenceException here.
            return this.SelectSingleNode(xpath).InnerText;
        }

        /// <summary>
        /// 节点的子节点
        /// </summary>
        public XmlNodeList GetNodeList(string xpath)
        {
            // Returns only the direct children of the first matching node.
            return this.SelectSingleNode(xpath).ChildNodes;
        }
    }
}
