/*
 * Starts the shared test host and checks what the add-in does when its licence is refused. The
 * refusal dialog must have been recorded, and the ribbon must hold its builder buttons, UI menu,
 * language dropdown and custom menu items. Those builders stay disabled while About stays enabled,
 * and a visible group offers an Activate button.
 */
using System.Linq;
using AddinExpress.MSO;
using Xunit;

namespace xlAutoMacroCodeBuilder.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsTheRibbonAndTheRefusedLicenceDisablesTheBuilders()
        {
            // Start returns only after the dialog watcher has recorded and closed the licence
            // refusal dialog, or throws after 30 seconds.
            TestHost.Start();
            Assert.True(TestHost.Seen("License not valid"));

            var controls = TestHost.Controls().ToList();
            var groups = controls.OfType<ADXRibbonGroup>().ToList();
            var buttons = controls.OfType<ADXRibbonButton>().ToList();

            // Button throws when no control matches, so this also fails if the Id is missing.
            Assert.Contains(TestHost.Button("button_copypaste_builder"), buttons);
            Assert.Contains(controls.OfType<ADXRibbonMenu>(), m => m.Id == "menu_ui");
            Assert.Contains(controls.OfType<ADXRibbonDropDown>(), d => d.Id == "dropdown_automacro_ribbon_language");
            // The custom menus of CustomMenu.xml: loop items and the Copy + Paste item.
            var custom = buttons.Where(b => b.Tag2 != null).ToList();
            Assert.Contains(custom, b => b.Tag2.ToString().StartsWith("lp-cells-"));
            Assert.Contains(custom, b => b.Tag2.ToString() == "cp");

            foreach (var id in new[] { "button_copypaste_builder", "ui_selectbox", "ui_filedialogbox", "button_file_processing" })
                Assert.False(TestHost.Button(id).Enabled, id);
            Assert.All(custom, b => Assert.False(b.Enabled));
            Assert.True(TestHost.Button("button_automacro_ribbon_about").Enabled);
            // The Activate button may sit in any visible group, so every group's buttons are
            // searched.
            Assert.Contains(groups, g => g.Visible && g.Controls.OfType<ADXRibbonButton>().Any(b => b.Caption.Contains("Activate")));
        }
    }
}
