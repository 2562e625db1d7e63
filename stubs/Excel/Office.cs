// Stand-in for Microsoft Office (office.dll interop): the members of Microsoft.Office.Core that the add-in calls.
// Part of the Excel stand-in.
using stdole;

namespace Microsoft.Office.Core
{
    public interface ColorFormat
    {
        int RGB { get; set; }
    }

    public interface CommandBars
    {
        void ExecuteMso(string idMso);
        IPictureDisp GetImageMso(string idMso, int Width, int Height);
    }

    public interface FillFormat
    {
        ColorFormat ForeColor { get; }
    }

    public interface Font2
    {
        FillFormat Fill { get; }
        float Size { get; set; }
    }

    public enum MsoAutoShapeType
    {
        msoShapeRectangle = 1,
    }

    public enum MsoShapeType
    {
        msoAutoShape = 1,
        msoFormControl = 8,
    }

    public enum MsoTriState
    {
        msoFalse = 0,
        msoTrue = -1,
    }

    public interface TextRange2
    {
        Font2 Font { get; }
    }
}
