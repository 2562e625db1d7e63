using System.Xml;

namespace xlAutoMacroCodeBuilder.Utils
{
    /// <summary>
    /// Look-ups in the XML Spreadsheet template, which has no DTD, so XmlDocument.GetElementById finds nothing there.
    /// </summary>
    public static class XmlUtils
    {
        /// <summary>
        /// The first element whose ss:ID is id, such as a Style of the Styles list; null if there is none.
        /// </summary>
        public static XmlElement GetElementById(XmlDocument doc, string id)
        {
            foreach (XmlElement elm in doc.GetElementsByTagName("*"))
            {
                if (elm.GetAttribute("ss:ID") == id)
                    return elm;
            }
            return null;
        }

        /// <summary>
        /// The first descendant element of parent named tagName, or null.
        /// </summary>
        public static XmlElement GetFirstElementByTagName(XmlElement parent, string tagName)
        {
            return parent.GetElementsByTagName(tagName).Item(0) as XmlElement;
        }

        public static XmlNode GetFirstNodeByTagName(XmlElement parent, string tagName)
        {
            return parent.GetElementsByTagName(tagName).Item(0);
        }
    }
}
