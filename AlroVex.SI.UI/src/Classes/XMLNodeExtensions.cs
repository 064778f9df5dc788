/*
 * Converts between a DOM XmlNode and a LINQ to XML XElement. It either writes the node into a new
 * XDocument and returns its root, or reads the element into a new XmlDocument and returns that
 * whole document as the node.
 */
using System.Xml;
using System.Xml.Linq;

namespace AlroVex.SI.UI.Classes
{
    public static class XMLNodeExtensions
    {
        public static XElement GetXElement(this XmlNode node)
        {
            XDocument xDoc = new XDocument();
            using (XmlWriter xmlWriter = xDoc.CreateWriter())
                node.WriteTo(xmlWriter);
            return xDoc.Root;
        }

        public static XmlNode GetXmlNode(this XElement element)
        {
            using (XmlReader xmlReader = element.CreateReader())
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlReader);
                return xmlDoc;
            }
        }
    }
}
