/*
 * Reads and writes typed child elements of XML nodes. The loaders look up a child by name and
 * return the given default when it is missing or its text does not parse. The savers append a new
 * child element holding the value's text. LoadInt and LoadBool pass null as LoadText's default,
 * and TryParse fails on null, so a missing child yields def.
 */
using System.Xml;

namespace PseudoTerm
{
    /// <summary>
    /// 設定ファイル、シナリオファイルの子要素を読み書きする
    /// </summary>
    static class XmlHelper
    {
        /// <summary>
        /// 子要素の文字列を取得する
        /// </summary>
        /// <param name="node">親要素</param>
        /// <param name="name">子要素名</param>
        /// <param name="def">子要素がないときの値</param>
        public static string LoadText(XmlNode node, string name, string def)
        {
            // name is an XPath expression relative to node, and only the first match is used; an
            // empty element returns "" rather than def.
            XmlNode child = node.SelectSingleNode(name);
            if (child == null) return def;
            return child.InnerText;
        }

        /// <summary>
        /// 子要素の数値を取得する
        /// </summary>
        public static int LoadInt(XmlNode node, string name, int def)
        {
            int value;
            // Text such as "abc" gives def, while " 12 " parses to 12 because surrounding
            // whitespace is allowed.
            if (!int.TryParse(LoadText(node, name, null), out value)) return def;
            return value;
        }

        /// <summary>
        /// 子要素の真偽値を取得する
        /// </summary>
        public static bool LoadBool(XmlNode node, string name, bool def)
        {
            bool value;
            // The words True and False are accepted in any letter case; "1" or "yes" gives def.
            if (!bool.TryParse(LoadText(node, name, null), out value)) return def;
            return value;
        }

        /// <summary>
        /// 子要素として文字列を追加する
        /// </summary>
        /// <param name="doc">XMLドキュメント</param>
        /// <param name="parent">親要素</param>
        /// <param name="name">子要素名</param>
        /// <param name="value">値</param>
        public static void SaveText(XmlDocument doc, XmlNode parent, string name, string value)
        {
            // A new child is appended on every call, so saving one name twice makes two children
            // and LoadText reads the first.
            XmlElement element = doc.CreateElement(name);
            element.InnerText = value;
            parent.AppendChild(element);
        }

        /// <summary>
        /// 子要素として数値を追加する
        /// </summary>
        public static void SaveInt(XmlDocument doc, XmlNode parent, string name, int value)
        {
            SaveText(doc, parent, name, value.ToString());
        }

        /// <summary>
        /// 子要素として真偽値を追加する
        /// </summary>
        public static void SaveBool(XmlDocument doc, XmlNode parent, string name, bool value)
        {
            // bool.ToString writes "True" or "False", which LoadBool parses back.
            SaveText(doc, parent, name, value.ToString());
        }
    }
}
