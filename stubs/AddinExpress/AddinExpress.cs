// Stand-in for Add-in Express (AddinExpress.MSO): the add-in module base class and the ribbon controls.
// There is no Office here to draw the ribbon: the controls only hold what the add-in sets, the host
// (examples/ExcelHost, the tests) reads them through ADXAddinModule.RibbonTabs and raises their
// actions with ADXRibbonButton.RaiseClick and ADXRibbonDropDown.RaiseSelect.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    /// <summary>
    /// Base class of the add-in module. The host creates the module, then hands it the host
    /// application with ConnectHost, as Office does when it loads the add-in.
    /// </summary>
    public class ADXAddinModule : Component
    {
        /// <summary>
        /// The module the host connected (the last one, when a host such as the tests connects several).
        /// </summary>
        public static ADXAddinModule CurrentInstance { get; private set; }

        public string Description { get; set; }

        /// <summary>
        /// The application object of the host (Excel's Application); null until ConnectHost.
        /// </summary>
        public object HostApplication { get; private set; }

        /// <summary>
        /// Stand-in only: the host's part of loading the add-in; sets HostApplication and
        /// CurrentInstance.
        /// </summary>
        public void ConnectHost(object hostApplication)
        {
            HostApplication = hostApplication;
            CurrentInstance = this;
        }

        /// <summary>
        /// Stand-in only: the ribbon tabs of this module, in the order they were created.
        /// </summary>
        public List<ADXRibbonTab> RibbonTabs
        {
            get { return GetContainer().Components.OfType<ADXRibbonTab>().ToList(); }
        }

        /// <summary>
        /// Registration writes COM registry keys on Windows; there is no COM registry here.
        /// </summary>
        public static void ADXRegister(Type t) { }

        public static void ADXUnregister(Type t) { }

        /// <summary>
        /// The container that holds the module's components; the module's designer part overrides it.
        /// </summary>
        public virtual IContainer GetContainer()
        {
            return Container;
        }

        /// <summary>
        /// Called when the add-in is unloaded; nothing is installed in a host here.
        /// </summary>
        public virtual void UninstallControls() { }
    }

    public enum ADXRibbonXControlSize
    {
        RibbonXControlSizeLarge = 1,
    }

    /// <summary>
    /// The control passed to the action handlers.
    /// </summary>
    public interface IRibbonControl
    {
    }

    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    public delegate void ADXRibbonOnActionSelected_EventHandler(object sender, IRibbonControl control, string selectedId, int selectedIndex);

    internal class RibbonControl : IRibbonControl
    {
    }

    /// <summary>
    /// Base of every ribbon control: what all of them have (Id, Caption, Visible, Enabled) and
    /// Controls, where a tab, group or menu holds its children.
    /// </summary>
    public class ADXRibbonCustomControl : Component
    {
        private readonly ADXRibbonControls _controls = new ADXRibbonControls();

        /// <summary>
        /// Adds the control to the container, as the designer's constructor call does, and gives it
        /// an id of its type name and a new GUID, as the designer does.
        /// </summary>
        public ADXRibbonCustomControl(IContainer container)
        {
            if (container != null)
                container.Add(this);
            string strType = GetType().Name.Substring(3);
            Id = "adx" + strType + "_" + Guid.NewGuid().ToString("N");
            Caption = "";
            Visible = true;
            Enabled = true;
        }

        public string Id { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }
        public string ImageMso { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }

        public ADXRibbonControls Controls { get { return _controls; } }

        public ADXRibbonGroup AsRibbonGroup { get { return this as ADXRibbonGroup; } }

        public ADXRibbonMenu AsRibbonMenu { get { return this as ADXRibbonMenu; } }
    }

    public class ADXRibbonControls : IEnumerable<ADXRibbonCustomControl>
    {
        private readonly List<ADXRibbonCustomControl> _list = new List<ADXRibbonCustomControl>();

        public ADXRibbonCustomControl this[int index] { get { return _list[index]; } }

        public int Add(ADXRibbonCustomControl control)
        {
            _list.Add(control);
            return _list.Count - 1;
        }

        public IEnumerator<ADXRibbonCustomControl> GetEnumerator() { return _list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }

    public class ADXRibbonTab : ADXRibbonCustomControl
    {
        public ADXRibbonTab(IContainer container) : base(container) { }
    }

    public class ADXRibbonGroup : ADXRibbonCustomControl
    {
        public ADXRibbonGroup(IContainer container) : base(container) { }
    }

    public class ADXRibbonButton : ADXRibbonCustomControl
    {
        public ADXRibbonButton(IContainer container) : base(container) { }

        public ADXRibbonXControlSize Size { get; set; }
        public ImageList ImageList { get; set; }
        public int Image { get; set; } = -1;
        public object Tag2 { get; set; }

        public event ADXRibbonOnAction_EventHandler OnClick;

        /// <summary>
        /// Stand-in only: the host clicks the button (whether or not it is enabled).
        /// </summary>
        public void RaiseClick()
        {
            if (OnClick != null)
                OnClick(this, new RibbonControl(), false);
        }
    }

    public class ADXRibbonMenu : ADXRibbonCustomControl
    {
        public ADXRibbonMenu(IContainer container) : base(container) { }

        public ADXRibbonXControlSize Size { get; set; }
        public ImageList ImageList { get; set; }
        public int Image { get; set; } = -1;
    }

    public class ADXRibbonMenuSeparator : ADXRibbonCustomControl
    {
        public ADXRibbonMenuSeparator(IContainer container) : base(container) { }
    }

    public class ADXRibbonDropDown : ADXRibbonCustomControl
    {
        private readonly ADXRibbonItems _items = new ADXRibbonItems();

        public ADXRibbonDropDown(IContainer container) : base(container) { }

        public ADXRibbonItems Items { get { return _items; } }

        public event ADXRibbonOnActionSelected_EventHandler OnAction;

        /// <summary>
        /// Stand-in only: the host selects the item at index (whether or not the drop-down is
        /// enabled).
        /// </summary>
        public void RaiseSelect(int index)
        {
            if (OnAction != null)
                OnAction(this, new RibbonControl(), _items[index].Id, index);
        }
    }

    /// <summary>
    /// An item of a drop-down.
    /// </summary>
    public class ADXRibbonItem : Component
    {
        public ADXRibbonItem()
        {
            Id = "adxRibbonItem_" + Guid.NewGuid().ToString("N");
            Caption = "";
        }

        public string Id { get; set; }
        public string Caption { get; set; }
    }

    public class ADXRibbonItems : IEnumerable<ADXRibbonItem>
    {
        private readonly List<ADXRibbonItem> _list = new List<ADXRibbonItem>();

        public ADXRibbonItem this[int index] { get { return _list[index]; } }

        public int Add(ADXRibbonItem item)
        {
            _list.Add(item);
            return _list.Count - 1;
        }

        public IEnumerator<ADXRibbonItem> GetEnumerator() { return _list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return _list.GetEnumerator(); }
    }
}
