using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;

namespace rbnAutoMacro.MultiLang
{
    /// <summary>
    /// User-visible texts in the current UI culture. The translations live in
    /// Resources\Translations.xml beside the add-in: one &lt;text id="…"&gt; element per id, with an
    /// attribute per language named by its two-letter code (de, fr, es, pt, ko, ja). An id or a
    /// language the file does not hold gives the English text the caller passes.
    /// </summary>
    public static class ml
    {
        private static readonly Lazy<Dictionary<int, Dictionary<string, string>>> s_translations =
            new Lazy<Dictionary<int, Dictionary<string, string>>>(LoadTranslations, LazyThreadSafetyMode.ExecutionAndPublication);

        public static string ml_string(int id, string defaultText)
        {
            string strLanguage = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            Dictionary<string, string> texts;
            string strText;
            if (s_translations.Value.TryGetValue(id, out texts) && texts.TryGetValue(strLanguage, out strText) && strText != "")
            {
                return strText;
            }
            return defaultText;
        }

        /// <summary>
        /// Reads the translations file once; without it every text stays English.
        /// </summary>
        private static Dictionary<int, Dictionary<string, string>> LoadTranslations()
        {
            var translations = new Dictionary<int, Dictionary<string, string>>();
            string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Translations.xml");
            if (!File.Exists(strFile))
            {
                return translations;
            }

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(strFile);
            foreach (XmlElement elm in xmlDocument.DocumentElement.GetElementsByTagName("text"))
            {
                int id;
                if (!int.TryParse(elm.GetAttribute("id"), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    continue;
                }
                var texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (XmlAttribute attr in elm.Attributes)
                {
                    if (attr.Name != "id")
                    {
                        texts[attr.Name] = attr.Value;
                    }
                }
                translations[id] = texts;
            }
            return translations;
        }
    }
}
