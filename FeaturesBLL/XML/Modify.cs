/*
 * Reads or overwrites the text of a child element under the root Config element of an XML file on
 * disk. SetXml reports any failure as false, while GetXml lets exceptions reach the caller.
 */
using System.Runtime;
using System.Xml;

namespace FeaturesBLL.XML
{
    public class Modify
    {
        public static bool SetXml(string path, string name, string value)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(path);
                XmlNode root = xmlDoc.SelectSingleNode("Config");
                XmlNode choice = root.SelectSingleNode(name);
                choice.InnerText = value;
                xmlDoc.Save(path);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static string GetXml(string path, string name)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(path);
            XmlNode root = xmlDoc.SelectSingleNode("Config");
            // The name is an XPath relative to Config; with no match, choice is null and reading
            // InnerText throws.
            XmlNode choice = root.SelectSingleNode(name);
            return choice.InnerText;
        }
    }
}
