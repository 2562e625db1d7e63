// Stand-in for OLE Automation (stdole): the picture type returned by CommandBars.GetImageMso.
// Part of the Excel stand-in.
using System.Drawing;

namespace stdole
{
    public interface IPictureDisp
    {
    }

    /// <summary>
    /// A picture object as CommandBars.GetImageMso returns it. Stand-in only: Image holds the bitmap
    /// (the stand-in has no icons of its own, so it is a blank one of the asked size).
    /// </summary>
    public class StdPictureClass : IPictureDisp
    {
        public StdPictureClass(Image image)
        {
            Image = image;
        }

        public Image Image { get; }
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
