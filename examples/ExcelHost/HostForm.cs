/*
 * Mirrors a loaded add-in's ribbon tabs as WinForms controls, and shows Excel's active workbook
 * VBA modules and active sheet shapes read-only. RefreshViews is the hub: the constructor,
 * Connect, a 500 ms timer and RunAction after every ribbon action all call it. Each view is
 * rebuilt only when a text snapshot of it differs from the last one. BuildRibbon, MakeControl and
 * AddMenuItems turn the add-in's control tree into labels, group boxes, buttons, combo boxes and
 * menu items, and their events reach the add-in through RunAction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Vbe.Interop;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    /// <summary>
    /// The host window: the add-in's ribbon tabs at the top (disabled controls greyed and not
    /// clickable), below them the active workbook's VBA modules and the active sheet's shapes,
    /// read-only. Both are redrawn after each action and whenever they change (the licence check
    /// and modeless builders change them later).
    /// </summary>
    public class HostForm : Form
    {
        private readonly Excel.Application _app;
        private ADXAddinModule _module;
        private readonly FlowLayoutPanel _pnlRibbon = new FlowLayoutPanel();
        private readonly TextBox _txtModules = new TextBox();
        private readonly ListView _lvShapes = new ListView();
        private readonly Timer _timer = new Timer();
        /// <summary>
        /// Last user-chosen index per drop-down Id. BuildRibbon discards and recreates every combo
        /// box, so without this a rebuild would clear the shown selection.
        /// </summary>
        private readonly Dictionary<string, int> _dicSelected = new Dictionary<string, int>();
        /// <summary>
        /// Starts null, so the first RefreshViews always builds: even with no module the snapshot
        /// is "", and "" != null.
        /// </summary>
        private string _strRibbonState = null;
        /// <summary>
        /// Same null start as the ribbon snapshot, so the shape list is filled on the first refresh
        /// even when the sheet has no shapes.
        /// </summary>
        private string _strShapesState = null;

        public HostForm(Excel.Application app)
        {
            _app = app;
            Text = "ExcelHost - " + app.ActiveWorkbook.Name;
            Size = new Size(1200, 760);
            // A font of its own: under Mono, GDI+ fonts shared with the add-in's dialogs on other
            // threads are not safe to use at the same time.
            Font = new Font(FontFamily.GenericSansSerif, 8.25f);

            _pnlRibbon.Dock = DockStyle.Top;
            _pnlRibbon.AutoSize = true;
            _pnlRibbon.BackColor = SystemColors.ControlLight;

            _txtModules.Multiline = true;
            _txtModules.ReadOnly = true;
            _txtModules.ScrollBars = ScrollBars.Both;
            _txtModules.WordWrap = false;
            _txtModules.Font = new Font(FontFamily.GenericMonospace, 9f);
            _txtModules.Dock = DockStyle.Fill;

            _lvShapes.View = View.Details;
            _lvShapes.FullRowSelect = true;
            _lvShapes.Dock = DockStyle.Fill;
            _lvShapes.Columns.Add("Shape", 140);
            _lvShapes.Columns.Add("Caption", 140);
            _lvShapes.Columns.Add("OnAction", 200);

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(_txtModules);
            split.Panel2.Controls.Add(_lvShapes);
            Controls.Add(split);
            // Added after the split so the top-docked ribbon takes its strip first and the
            // Fill-docked split gets only the remaining area.
            Controls.Add(_pnlRibbon);
            split.SplitterDistance = 680;

            RefreshViews();
            _timer.Interval = 500;
            // Polling picks up changes made outside this form's own clicks within half a second.
            // The Forms timer ticks on the UI thread that owns the controls.
            _timer.Tick += (s, e) => RefreshViews();
            _timer.Start();
        }

        /// <summary>
        /// Shows the ribbon of the add-in the host has loaded.
        /// </summary>
        public void Connect(ADXAddinModule module)
        {
            _module = module;
            // Refreshes at once so the ribbon appears without waiting for the next tick.
            RefreshViews();
        }

        /// <summary>
        /// Redraws the ribbon and the workbook view where they changed since the last call.
        /// </summary>
        private void RefreshViews()
        {
            StringBuilder sbRibbon = new StringBuilder();
            if (_module != null)
            {
                foreach (ADXRibbonTab tab in _module.RibbonTabs)
                    AppendState(sbRibbon, tab);
            }
            // Rebuilding recreates every ribbon control. Doing it only on a changed snapshot keeps
            // focus and an open combo list intact between ticks.
            if (sbRibbon.ToString() != _strRibbonState)
            {
                _strRibbonState = sbRibbon.ToString();
                BuildRibbon();
            }

            string strModules = ReadModules();
            // Assigning Text resets the caret and scroll position, so it is only done when the
            // module text really differs.
            if (strModules != _txtModules.Text)
                _txtModules.Text = strModules;

            List<string[]> lstShapes = ReadShapes();
            // Rows become tab-joined lines, e.g. shapes (Button 1, Run, Macro1) and (Oval 2, "",
            // "") give "Button 1\tRun\tMacro1\nOval 2\t\t".
            string strShapes = string.Join("\n", lstShapes.ConvertAll(row => string.Join("\t", row)));
            if (strShapes != _strShapesState)
            {
                _strShapesState = strShapes;
                _lvShapes.Items.Clear();
                foreach (string[] row in lstShapes)
                    _lvShapes.Items.Add(new ListViewItem(row));
            }
        }

        private static void AppendState(StringBuilder sb, ADXRibbonCustomControl ctrl)
        {
            // One line per control, e.g. a visible, disabled button "btnRun" captioned Run gives
            // "btnRun|Run|TrueFalse". Drop-down item captions follow, then the children
            // depth-first, so any caption, visibility, enablement or item change alters the
            // snapshot.
            sb.Append(ctrl.Id).Append('|').Append(ctrl.Caption).Append('|').Append(ctrl.Visible).Append(ctrl.Enabled).Append('\n');
            ADXRibbonDropDown dropDown = ctrl as ADXRibbonDropDown;
            if (dropDown != null)
            {
                foreach (ADXRibbonItem item in dropDown.Items)
                    sb.Append(item.Caption).Append('\n');
            }
            foreach (ADXRibbonCustomControl child in ctrl.Controls)
                AppendState(sb, child);
        }

        private void BuildRibbon()
        {
            _pnlRibbon.SuspendLayout();
            _pnlRibbon.Controls.Clear();
            // With no module, the empty list clears the panel.
            foreach (ADXRibbonTab tab in _module == null ? new List<ADXRibbonTab>() : _module.RibbonTabs)
            {
                // Hidden tabs, groups and controls are skipped here but still appear in the
                // snapshot, so toggling visibility triggers a rebuild.
                if (!tab.Visible)
                    continue;
                _pnlRibbon.Controls.Add(new Label { Text = tab.Caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(6, 30, 6, 0) });
                foreach (ADXRibbonCustomControl group in tab.Controls)
                {
                    if (!group.Visible)
                        continue;
                    GroupBox box = new GroupBox { Text = group.Caption, Height = 110 };
                    FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
                    foreach (ADXRibbonCustomControl ctrl in group.Controls)
                    {
                        if (ctrl.Visible)
                            pnl.Controls.Add(MakeControl(ctrl, tab.Enabled && group.Enabled && ctrl.Enabled));
                    }
                    box.Controls.Add(pnl);
                    // The box is as wide as the larger of caption + 20 and the non-wrapping row of
                    // controls + 12. A 60 px caption over 150 px of buttons gives max(80, 162) =
                    // 162.
                    box.Width = Math.Max(TextRenderer.MeasureText(group.Caption, Font).Width + 20, pnl.GetPreferredSize(Size.Empty).Width + 12);
                    _pnlRibbon.Controls.Add(box);
                }
            }
            _pnlRibbon.ResumeLayout();
        }

        /// <summary>
        /// A button for a ribbon button or menu (a menu opens its items), a labelled list for a
        /// drop-down.
        /// </summary>
        private Control MakeControl(ADXRibbonCustomControl ctrl, bool bEnabled)
        {
            ADXRibbonDropDown dropDown = ctrl as ADXRibbonDropDown;
            if (dropDown != null)
            {
                FlowLayoutPanel pnl = new FlowLayoutPanel { Size = new Size(130, 52), FlowDirection = FlowDirection.TopDown, WrapContents = false };
                pnl.Controls.Add(new Label { Text = dropDown.Caption, AutoSize = true, Enabled = bEnabled });
                ComboBox cbx = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120, Enabled = bEnabled };
                foreach (ADXRibbonItem item in dropDown.Items)
                    cbx.Items.Add(item.Caption);
                int nSelected;
                // Without a stored index the combo box shows no selection.
                if (_dicSelected.TryGetValue(dropDown.Id, out nSelected))
                    cbx.SelectedIndex = nSelected;
                // SelectionChangeCommitted fires only for user picks, not for the programmatic
                // SelectedIndex above, so restoring a selection does not raise the add-in's select
                // again.
                cbx.SelectionChangeCommitted += (s, e) =>
                {
                    // Stored before the action because RunAction ends in RefreshViews, which may
                    // rebuild the ribbon and read this entry for the new combo box.
                    _dicSelected[dropDown.Id] = cbx.SelectedIndex;
                    RunAction(() => dropDown.RaiseSelect(cbx.SelectedIndex));
                };
                pnl.Controls.Add(cbx);
                return pnl;
            }

            ADXRibbonButton button = ctrl as ADXRibbonButton;
            ADXRibbonMenu menu = ctrl as ADXRibbonMenu;
            // A large button or menu gets a 64 px minimum height instead of 24.
            bool bLarge = (button != null && button.Size == ADXRibbonXControlSize.RibbonXControlSizeLarge)
                || (menu != null && menu.Size == ADXRibbonXControlSize.RibbonXControlSizeLarge);
            Button btn = new Button { Text = ctrl.Caption + (menu != null ? " \u25BE" : ""), Enabled = bEnabled, AutoSize = true, MinimumSize = new Size(70, bLarge ? 64 : 24) };
            if (button != null)
                btn.Click += (s, e) => RunAction(button.RaiseClick);
            else if (menu != null)
            {
                // The menu is built once per ribbon build. Menu children are part of the snapshot,
                // so a change to them rebuilds the menu.
                ContextMenuStrip cms = new ContextMenuStrip { Font = Font };
                AddMenuItems(cms.Items, menu);
                // Opens the menu directly below the button's lower edge.
                btn.Click += (s, e) => cms.Show(btn, 0, btn.Height);
            }
            return btn;
        }

        private void AddMenuItems(ToolStripItemCollection items, ADXRibbonCustomControl menu)
        {
            foreach (ADXRibbonCustomControl ctrl in menu.Controls)
            {
                if (!ctrl.Visible)
                    continue;
                if (ctrl is ADXRibbonMenuSeparator)
                {
                    items.Add(new ToolStripSeparator());
                    continue;
                }
                // Only the item's own Enabled applies here, not the state of the menu above it.
                ToolStripMenuItem item = new ToolStripMenuItem(ctrl.Caption) { Enabled = ctrl.Enabled };
                ADXRibbonButton button = ctrl as ADXRibbonButton;
                // Any child that is not a separator or button is treated as a submenu and walked
                // recursively.
                if (button != null)
                    item.Click += (s, e) => RunAction(button.RaiseClick);
                else
                    AddMenuItems(item.DropDownItems, ctrl);
                items.Add(item);
            }
        }

        /// <summary>
        /// Raises a control's action; an error in the add-in is shown, as Add-in Express shows it.
        /// </summary>
        private void RunAction(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                // ex.ToString includes the exception type and stack trace, not just the message.
                MessageBox.Show(this, ex.ToString(), "Add-in error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after failures too, since the add-in may have changed the ribbon or workbook
            // before throwing.
            RefreshViews();
        }

        private string ReadModules()
        {
            Excel.Workbook wb = _app.ActiveWorkbook;
            if (wb == null)
                return "(no workbook)";
            StringBuilder sb = new StringBuilder();
            try
            {
                // Reading VBProject or a component can throw. The catch keeps the modules already
                // written and appends the message after them.
                foreach (VBComponent comp in wb.VBProject.VBComponents)
                {
                    // Strips the enum prefix, e.g. vbext_ct_StdModule shows as StdModule.
                    sb.AppendFormat("==== {0} ({1}) ====\r\n", comp.Name, comp.Type.ToString().Replace("vbext_ct_", ""));
                    CodeModule codeMod = comp.CodeModule;
                    // An empty module skips get_Lines and gets only its header and a blank line.
                    if (codeMod.CountOfLines > 0)
                        sb.Append(codeMod.get_Lines(1, codeMod.CountOfLines).Replace("\r\n", "\n").Replace("\n", "\r\n")).Append("\r\n");
                    sb.Append("\r\n");
                }
            }
            catch (Exception ex)
            {
                sb.Append("(the VBA project cannot be read: " + ex.Message + ")");
            }
            // The workbook name heads the text, so the text also changes when another workbook
            // becomes active.
            return wb.Name + "\r\n\r\n" + sb;
        }

        private List<string[]> ReadShapes()
        {
            List<string[]> lstRows = new List<string[]>();
            // A non-worksheet active sheet fails the cast and yields an empty list.
            Excel.Worksheet ws = _app.ActiveSheet as Excel.Worksheet;
            if (ws == null)
                return lstRows;
            foreach (Excel.Shape shp in ws.Shapes)
            {
                string strCaption = "";
                try
                {
                    // Reading a shape's text can throw; such shapes keep an empty caption instead
                    // of stopping the listing.
                    strCaption = shp.TextFrame.Characters().Text;
                }
                catch
                {
                }
                // Rows keep the order of the sheet's Shapes collection.
                lstRows.Add(new[] { shp.Name, strCaption, shp.OnAction });
            }
            return lstRows;
        }
    }
}
