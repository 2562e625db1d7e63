// Stand-in for Marshal.ReleaseComObject, compiled into the add-in when it is built against the
// stand-ins: it shadows mscorlib's Marshal inside the add-in (warning CS0436 is silenced), releases
// real COM objects and leaves the Excel stand-in's plain objects alone.
namespace System.Runtime.InteropServices
{
    internal static class Marshal
    {
        public static int ReleaseComObject(object o)
        {
            return Microsoft.Office.Interop.Excel.ComObjects.Release(o);
        }
    }
}
