// Stand-in for OLE Automation (stdole): the picture type returned by CommandBars.GetImageMso.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace stdole
{
    public interface IPictureDisp
    {
    }
}

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Releases real COM objects for the add-in's Marshal stand-in; the in-memory Excel's objects are plain objects and are left alone.</summary>
    public static class ComObjects
    {
        public static int Release(object o)
        {
            return o != null && System.Runtime.InteropServices.Marshal.IsComObject(o) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(o) : 0;
        }
    }
}
