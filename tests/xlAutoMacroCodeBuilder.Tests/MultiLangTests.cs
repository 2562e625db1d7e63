/*
 * Checks the text that ml.ml_string returns under chosen UI cultures, and checks the ribbon's
 * language dropdown. InCulture sets the thread's UI culture for one lookup and then puts the old
 * culture back. The ribbon test selects the dropdown's entry at index 1, reads the German
 * captions, and starts a second AddinModule to see the choice carried over. A finally block then
 * selects index 0 again, so the captions are English afterwards.
 */
using System.Globalization;
using System.Linq;
using AddinExpress.MSO;
using System.Threading;
using rbnAutoMacro.MultiLang;
using Xunit;

namespace xlAutoMacroCodeBuilder.Tests
{
    public class MultiLangTests
    {
        /// <summary>
        /// Runs one lookup with the current thread's UI culture set to cultureName. The finally
        /// restores the earlier culture even when the lookup throws, so the change does not stay on
        /// the thread for later tests.
        /// </summary>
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

        [Fact]
        public void ChoosingGermanReCaptionsTheRibbonAndIsKeptForTheNextStart()
        {
            var dropdown = TestHost.Controls().OfType<ADXRibbonDropDown>().Single();
            try
            {
                dropdown.RaiseSelect(1);
                Assert.Equal("Sprache", dropdown.Caption);
                Assert.Equal("Kopieren+Einfügen-Generator", TestHost.Button("button_copypaste_builder").Caption);

                // The next start reads the kept choice and builds the custom menus in German.
                System.Func<int> refusals = () => { lock (TestHost.Dialogs) return TestHost.Dialogs.Count(d => d.Contains("License not valid")); };
                // Counts the licence refusals seen so far, so the wait below ends only on a
                // refusal raised after the new instance is created.
                int nRefusals = refusals();
                var next = new AddinModule();
                // Its licence check ends in its own refusal, which is closed before the next test.
                TestHost.WaitFor(() => refusals() > nRefusals);
                // Gathers every menu under every group of every tab of the new instance. A menu
                // captioned Zellen shows that the new instance picked up the German choice.
                var menus = next.RibbonTabs.SelectMany(t => t.Controls.OfType<ADXRibbonGroup>()).SelectMany(g => g.Controls.OfType<ADXRibbonMenu>());
                Assert.Contains(menus, m => m.Caption == "Zellen");
            }
            finally
            {
                // Selecting index 0 switches the language back even when an assertion failed. The
                // check after the finally confirms this through the caption.
                dropdown.RaiseSelect(0);
            }
            Assert.Equal("Language", dropdown.Caption);
        }
    }
}
