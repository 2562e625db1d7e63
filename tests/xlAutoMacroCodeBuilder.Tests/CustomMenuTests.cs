/*
 * Checks that the ribbon built from the menu XML matches that file, and that the recursive node
 * builder drops any node with no caption in the current language. The first test loads the same
 * file from the application base directory, then compares it with the tagged buttons, the folder
 * menus, the select box nested under Sheets and the separators. The second test calls the private
 * builder on a hand-written tree with the second culture set to German, and restores the culture
 * in a finally block so later tests keep the original language.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using AddinExpress.MSO;
using Xunit;

namespace xlAutoMacroCodeBuilder.Tests
{
    /// <summary>
    /// The custom menus that the add-in builds from Resources/CustomMenu.xml as it starts.
    /// </summary>
    public class CustomMenuTests
    {
        [Fact]
        public void EveryItemOfTheFileIsOnTheRibbonWithItsEnglishCaption()
        {
            TestHost.Start();
            var doc = new XmlDocument();
            doc.Load(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Resources", "CustomMenu.xml"));
            // Buttons with no Tag2 are left out, so only the menu items are compared with the
            // file's code elements.
            var buttons = TestHost.Controls().OfType<ADXRibbonButton>().Where(b => b.Tag2 != null).ToList();

            var codes = doc.GetElementsByTagName("code").Cast<XmlElement>().ToList();
            // GetElementsByTagName searches every depth, so code elements inside subfolders count
            // too: there must be one tagged button per code element.
            Assert.Equal(codes.Count, buttons.Count);
            foreach (XmlElement code in codes)
                Assert.Equal(code.GetAttribute("menu"), TestHost.Button(code.GetAttribute("id")).Caption);

            var menus = TestHost.Controls().OfType<ADXRibbonMenu>().Where(m => m.Id.StartsWith("menu_folder_")).ToList();
            // Assert.Equal compares the sequences in order, so the folder menus must also appear
            // in this order.
            Assert.Equal(new[] { "Cells", "Rows", "Columns", "Sheets", "Workbooks", "Shapes", "More Loops" }, menus.Select(m => m.Caption));
            // Index 3 is "Sheets" in the order asserted above.
            ADXRibbonMenu sheets = menus[3];
            ADXRibbonMenu selectBox = sheets.Controls.OfType<ADXRibbonMenu>().Single();
            // Every button of the select box has an id beginning "sb-sheets-", kept in Tag2.
            Assert.All(selectBox.Controls.OfType<ADXRibbonButton>(), b => Assert.StartsWith("sb-sheets-", b.Tag2.ToString()));
            // The XPath "//" matches at any depth; each begingroup attribute yields exactly one
            // separator.
            Assert.Equal(doc.SelectNodes("//code[@begingroup]").Count, TestHost.Controls().OfType<ADXRibbonMenuSeparator>().Count());
        }

        [Fact]
        public void ANodeWithoutTheCaptionOfTheLanguageIsLeftOutWithItsChildren()
        {
            AddinModule addin = TestHost.Addin;
            var doc = new XmlDocument();
            // Folder a has no menu-de, so it is dropped with its child even though the child has
            // one. In b, "Hide" has no German caption, and subfolder c has none, so c goes with
            // its Copy item. Subfolder d stays, with a German-only item that starts a group.
            doc.LoadXml("<menu>" +
                "<folder id='a' menu='A'><code id='lp-cells-clear-odd' menu='Odd' menu-de='Ungerade' /></folder>" +
                "<folder id='b' menu='B' menu-de='Bb'>" +
                "<code id='lp-rows-delete-blank' menu='Delete' menu-de='Löschen' />" +
                "<code id='lp-rows-hide-blank' menu='Hide' />" +
                "<subfolder id='c' menu='C'><code id='cp' menu='Copy' menu-de='Kopieren' /></subfolder>" +
                "<subfolder id='d' menu='D' menu-de='Dd'><code id='sb-sheets-hide' menu-de='Blätter ausblenden' begingroup='1' /></subfolder>" +
                "</folder></menu>");
            var group = new ADXRibbonGroup(null);
            // The builder is private, so it is looked up as a non-public instance method and
            // called through Invoke.
            MethodInfo addNode = typeof(AddinModule).GetMethod("AddNewCustomMenuRecure", BindingFlags.Instance | BindingFlags.NonPublic);
            string strCulture2 = addin.CultureName2;
            try
            {
                // With "de" as the second culture the builder reads the menu-de attributes.
                addin.CultureName2 = "de";
                foreach (XmlNode folder in doc.DocumentElement.ChildNodes)
                    addNode.Invoke(addin, new object[] { folder, group });
            }
            finally
            {
                // Restored even when Invoke throws, so a failure here cannot leave German in place
                // for other tests.
                addin.CultureName2 = strCulture2;
            }

            ADXRibbonMenu menu = (ADXRibbonMenu)group.Controls.Cast<object>().Single();
            Assert.Equal("Bb", menu.Caption);
            var items = menu.Controls.Cast<object>().ToList();
            // Only two items survive in b: the "Löschen" button and subfolder d.
            Assert.Equal(2, items.Count);
            Assert.Equal("Löschen", ((ADXRibbonButton)items[0]).Caption);
            ADXRibbonMenu sub = (ADXRibbonMenu)items[1];
            Assert.Equal("Dd", sub.Caption);
            // begingroup puts a separator ahead of its button, so the separator is at index 0 and
            // the button at index 1.
            Assert.IsType<ADXRibbonMenuSeparator>(sub.Controls[0]);
            Assert.Equal("sb-sheets-hide", ((ADXRibbonButton)sub.Controls[1]).Tag2);
        }
    }
}
