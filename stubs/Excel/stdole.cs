// Stand-in for OLE Automation (stdole): the picture type returned by CommandBars.GetImageMso.
// Part of the Excel stand-in.
namespace stdole
{
    public interface IPictureDisp
    {
    }

    /// <summary>
    /// A picture object as CommandBars.GetImageMso returns it. The stand-in has no icons, so it holds
    /// no image.
    /// </summary>
    public class StdPictureClass : IPictureDisp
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
