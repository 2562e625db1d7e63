using System.Globalization;
using System.Threading;
using rbnAutoMacro.MultiLang;
using Xunit;

namespace xlAutoMacroCodeBuilder.Tests
{
    public class MultiLangTests
    {
        private static string InCulture(string cultureName, int id, string english)
        {
            CultureInfo old = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
            try
            {
                return ml.ml_string(id, english);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = old;
            }
        }

        [Theory]
        [InlineData("de-DE")]
        [InlineData("en-US")]
        public void IdWithoutTranslationGivesTheEnglishText(string cultureName)
        {
            Assert.Equal("Entry must be a cell", InCulture(cultureName, 858, "Entry must be a cell"));
        }

        [Theory]
        [InlineData(229, "Language", "Sprache")]
        [InlineData(1059, "Macro Builder", "Makro-Generator")]
        public void TranslatedIdInGermanGivesTheGermanText(int id, string english, string german)
        {
            Assert.Equal(german, InCulture("de-DE", id, english));
            Assert.Equal(english, InCulture("en-US", id, english));
        }
    }
}
