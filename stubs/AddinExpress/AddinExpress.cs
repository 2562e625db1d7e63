// Stand-in for Add-in Express (AddinExpress.MSO): the add-in module base class and the ribbon controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AddinExpress.MSO
{
    public class ADXAddinModule : System.ComponentModel.Component
    {
        public static ADXAddinModule CurrentInstance { get; }
        public string Description { get; set; }
        public object HostApplication { get; }
        public static void ADXRegister(Type t) { }
        public static void ADXUnregister(Type t) { }
        public virtual IContainer GetContainer() { throw new NotImplementedException(); }
        public virtual void UninstallControls() { }
    }

    public class ADXRibbonButton : AddinExpress.MSO.ADXRibbonCustomControl
    {
        public ADXRibbonButton(IContainer container) { }
        public string Caption { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        public string Id { get; set; }
        public int Image { get; set; }
        public ImageList ImageList { get; set; }
        public string ImageMso { get; set; }
        public ADXRibbonXControlSize Size { get; set; }
        public object Tag2 { get; set; }
        public bool Visible { get; set; }
        public event ADXRibbonOnAction_EventHandler OnClick;
    }

    public class ADXRibbonControls
    {
        public int Add(ADXRibbonCustomControl control) { throw new NotImplementedException(); }
    }

    public class ADXRibbonCustomControl : System.ComponentModel.Component
    {
        public ADXRibbonGroup AsRibbonGroup { get; }
        public ADXRibbonMenu AsRibbonMenu { get; }
    }

    public class ADXRibbonDropDown : AddinExpress.MSO.ADXRibbonCustomControl
    {
        public ADXRibbonDropDown(IContainer container) { }
        public string Caption { get; set; }
        public bool Enabled { get; set; }
        public string Id { get; set; }
        public string ImageMso { get; set; }
        public ADXRibbonItems Items { get; }
        public bool Visible { get; set; }
        public event ADXRibbonOnActionSelected_EventHandler OnAction;
    }

    public class ADXRibbonGroup : AddinExpress.MSO.ADXRibbonCustomControl
    {
        public string Caption { get; set; }
        public ADXRibbonControls Controls { get; }
        public bool Visible { get; set; }
    }

    public class ADXRibbonItem : System.ComponentModel.Component
    {
        public string Caption { get; set; }
    }

    public class ADXRibbonItems
    {
        public int Add(ADXRibbonItem item) { throw new NotImplementedException(); }
    }

    public class ADXRibbonMenu : AddinExpress.MSO.ADXRibbonCustomControl
    {
        public ADXRibbonMenu(IContainer container) { }
        public string Caption { get; set; }
        public ADXRibbonControls Controls { get; }
        public string Description { get; set; }
        public bool Enabled { get; set; }
        public string Id { get; set; }
        public int Image { get; set; }
        public ImageList ImageList { get; set; }
        public string ImageMso { get; set; }
        public ADXRibbonXControlSize Size { get; set; }
        public bool Visible { get; set; }
    }

    public class ADXRibbonMenuSeparator : AddinExpress.MSO.ADXRibbonCustomControl
    {
        public ADXRibbonMenuSeparator(IContainer container) { }
        public string Id { get; set; }
    }

    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    public delegate void ADXRibbonOnActionSelected_EventHandler(object sender, IRibbonControl control, string selectedId, int selectedIndex);

    public class ADXRibbonTab : AddinExpress.MSO.ADXRibbonCustomControl
    {
        public string Caption { get; set; }
    }

    public enum ADXRibbonXControlSize
    {
        RibbonXControlSizeLarge,
    }

    public interface IRibbonControl
    {
    }
}
