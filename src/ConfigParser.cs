using System;
using System.Drawing;
using System.IO;
using System.Xml;

namespace ZenveNo
{
    /// <summary>
    /// Reads config.xml beside the program. Values the pages set are kept in memory for the pages
    /// that follow; the file itself is never written.
    /// </summary>
    public class ConfigParser
    {
        private static ConfigParser config;
        private XmlDocument document = new XmlDocument();

        private ConfigParser()
        {
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"));
        }

        public static ConfigParser GetConfig()
        {
            if (config == null)
            {
                config = new ConfigParser();
            }
            return config;
        }

        /// <summary>
        /// Gives the text of the node at xpath, or defaultValue when there is no such node.
        /// </summary>
        public string GetStringValue(string xpath, string defaultValue)
        {
            XmlNode node = document.SelectSingleNode(xpath);
            return node == null ? defaultValue : node.InnerText;
        }

        /// <summary>
        /// Sets the text of the node at xpath, creating it under its parent path (e.g. //Config)
        /// when it is missing.
        /// </summary>
        public void SetStringValue(string xpath, string value)
        {
            XmlNode node = document.SelectSingleNode(xpath);
            if (node == null)
            {
                int slash = xpath.LastIndexOf('/');
                XmlNode parent = document.SelectSingleNode(xpath.Substring(0, slash));
                node = parent.AppendChild(document.CreateElement(xpath.Substring(slash + 1)));
            }
            node.InnerText = value;
        }

        /// <summary>
        /// Reads a colour written as #RRGGBB or by name.
        /// </summary>
        public Color GetColorValue(string xpath)
        {
            return ColorTranslator.FromHtml(GetStringValue(xpath, "").Trim());
        }
    }
}
