using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using LogicNP.CryptoLicensing;
using rbnAutoMacro.Utils;
using rbnAutoMacro.Forms;
using xlAutoMacroCodeBuilder;
using stdole;

namespace xlAutoMacroCodeBuilder.Utils
{
    public static class XmlUtils
    {
        public static XmlElement GetElementById(XmlDocument doc, string id) { throw new NotImplementedException(); }
        public static XmlElement GetFirstElementByTagName(XmlElement parent, string tagName) { throw new NotImplementedException(); }
        public static XmlNode GetFirstNodeByTagName(XmlElement parent, string tagName) { throw new NotImplementedException(); }
    }
}
