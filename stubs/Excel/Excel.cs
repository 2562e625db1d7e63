// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): the interfaces the add-in calls.
// Part of the Excel stand-in; the in-memory implementation is in the *Class.cs files beside it.
using System.Collections;
using Microsoft.Office.Core;
using Microsoft.Vbe.Interop;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Declares just the Excel interop interfaces, members and enum values that the add-in uses, as
    /// plain interfaces with no events, which the in-memory classes such as ApplicationClass and
    /// WorkbooksClass implement.
    /// </summary>
    public interface _Application
    {
        Range ActiveCell { get; }
        dynamic ActiveSheet { get; }
        Window ActiveWindow { get; }
        Workbook ActiveWorkbook { get; }
        Application Application { get; }
        string Caption { get; set; }
        CommandBars CommandBars { get; }
        bool ScreenUpdating { get; set; }
        dynamic Selection { get; }
        VBE VBE { get; }
        Windows Windows { get; }
        Workbooks Workbooks { get; }
        dynamic InputBox(string Prompt, object Title = null, object Default = null, object Left = null, object Top = null, object HelpFile = null, object HelpContextID = null, object Type = null);
        dynamic Run(object Macro = null);
    }

    /// <summary>
    /// Empty in this stub, unlike the interop assembly, where _Workbook carries the workbook
    /// members and Workbook adds only events; here Workbook declares those members itself.
    /// </summary>
    public interface _Workbook
    {
    }

    /// <summary>
    /// Unlike the interop Application, this adds no application events, so nothing here can
    /// subscribe to them.
    /// </summary>
    public interface Application : _Application
    {
    }

    public interface Border
    {
        dynamic Color { get; set; }
        dynamic LineStyle { get; set; }
        dynamic Weight { get; set; }
    }

    public interface Borders
    {
        dynamic Color { get; set; }
        dynamic LineStyle { get; set; }
        Border this[XlBordersIndex Index] { get; }
    }

    public interface Characters
    {
        Font Font { get; }
        string Text { get; set; }
    }

    public interface ColorFormat
    {
        int RGB { get; set; }
    }

    public interface ControlFormat
    {
        int Value { get; set; }
    }

    public interface FillFormat
    {
        ColorFormat BackColor { get; }
        ColorFormat ForeColor { get; }
    }

    public interface Font
    {
        dynamic Color { get; set; }
        dynamic Name { get; set; }
        dynamic Size { get; set; }
    }

    public interface Hyperlinks
    {
        dynamic Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null);
    }

    public interface Interior
    {
        dynamic Color { get; set; }
        dynamic Pattern { get; set; }
    }

    public interface LineFormat
    {
        ColorFormat BackColor { get; }
        ColorFormat ForeColor { get; }
        MsoTriState Visible { get; set; }
    }

    public interface Name
    {
        string Name { get; }
    }

    public interface Names
    {
        int Count { get; }
        Name Item(object Index = null, object IndexLocal = null, object RefersTo = null);
    }

    public interface OLEFormat
    {
        dynamic Object { get; }
    }

    public interface OLEObject
    {
        double Height { get; set; }
        double Left { get; set; }
        dynamic Placement { get; set; }
        double Top { get; set; }
        double Width { get; set; }
    }

    public interface OLEObjects
    {
        OLEObject Add(object ClassType = null, object Filename = null, object Link = null, object DisplayAsIcon = null, object IconFileName = null, object IconIndex = null, object IconLabel = null, object Left = null, object Top = null, object Width = null, object Height = null);
    }

    public interface OptionButton
    {
        dynamic Value { get; set; }
    }

    public interface Range
    {
        Borders Borders { get; }
        Range Cells { get; }
        int Column { get; }
        Range Columns { get; }
        dynamic ColumnWidth { get; set; }
        int Count { get; }
        Font Font { get; }
        dynamic Height { get; }
        dynamic Hidden { get; set; }
        dynamic HorizontalAlignment { get; set; }
        Interior Interior { get; }
        dynamic Locked { get; set; }
        RangeOffset Offset { get; }
        dynamic Parent { get; }
        int Row { get; }
        dynamic RowHeight { get; set; }
        Range Rows { get; }
        dynamic VerticalAlignment { get; set; }
        dynamic Width { get; }
        dynamic this[object RowIndex, object ColumnIndex = null] { get; set; }
        string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null);
        string get_AddressLocal(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null);
        Range get_Offset(object RowOffset = null, object ColumnOffset = null);
        dynamic InsertIndent(int InsertAmount);
        dynamic Merge(object Across = null);
        void set_Value(object RangeValueDataType, object value);
    }

    public interface Shape
    {
        ControlFormat ControlFormat { get; }
        FillFormat Fill { get; }
        float Height { get; set; }
        float Left { get; set; }
        LineFormat Line { get; }
        bool Locked { get; set; }
        string Name { get; set; }
        OLEFormat OLEFormat { get; }
        string OnAction { get; set; }
        XlPlacement Placement { get; set; }
        TextFrame TextFrame { get; }
        TextFrame2 TextFrame2 { get; }
        float Top { get; set; }
        MsoShapeType Type { get; }
        float Width { get; set; }
    }

    public interface Shapes : IEnumerable
    {
        int Count { get; }
        Shape AddFormControl(XlFormControl Type, int Left, int Top, int Width, int Height);
        Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height);
        Shape Item(object Index);
    }

    public interface Sheets : IEnumerable
    {
        int Count { get; }
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        dynamic this[object Index] { get; }
        dynamic Add(object Before = null, object After = null, object Count = null, object Type = null);
        dynamic get_Item(object Index);
    }

    /// <summary>The indexer of Excel's indexed property Range.Offset[row, column].</summary>
    public interface RangeOffset
    {
        Range this[object RowOffset, object ColumnOffset] { get; }
    }

    public interface Style
    {
        string NameLocal { get; }
    }

    public interface Styles
    {
        int Count { get; }
        Style this[object Index] { get; }
    }

    public interface TextFrame
    {
        Characters Characters(object Start = null, object Length = null);
    }

    public interface TextFrame2
    {
        TextRange2 TextRange { get; }
    }

    public interface Window
    {
        bool FreezePanes { get; set; }
        int ScrollRow { get; set; }
        int SplitRow { get; set; }
        Range VisibleRange { get; }
    }

    public interface Windows
    {
        Window this[object Index] { get; }
    }

    public interface Workbook : _Workbook
    {
        dynamic ActiveSheet { get; }
        Application Application { get; }
        string CodeName { get; }
        string FullName { get; }
        string Name { get; }
        Names Names { get; }
        string Path { get; }
        Sheets Sheets { get; }
        Styles Styles { get; }
        VBProject VBProject { get; }
        Sheets Worksheets { get; }
    }

    public interface Workbooks
    {
        int Count { get; }
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        Workbook this[object Index] { get; }
        Workbook Add(object Template = null);
        Workbook get_Item(object Index);
    }

    public interface Worksheet
    {
        Application Application { get; }
        Range Cells { get; }
        string CodeName { get; }
        Range Columns { get; }
        Hyperlinks Hyperlinks { get; }
        string Name { get; set; }
        Range Rows { get; }
        Shapes Shapes { get; }
        Range UsedRange { get; }
        void Activate();
        Range get_Range(object Cell1, object Cell2 = null);
        dynamic OLEObjects(object Index = null);
        void Protect(object Password = null, object DrawingObjects = null, object Contents = null, object Scenarios = null, object UserInterfaceOnly = null);
    }

    public enum XlBordersIndex
    {
        xlDiagonalDown = 5,
        xlDiagonalUp = 6,
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
    }

    /// <summary>
    /// Unlike the interop enum, this lacks the drop-down, edit box, label, scroll bar and spinner
    /// controls.
    /// </summary>
    public enum XlFormControl
    {
        xlButtonControl = 0,
        xlCheckBox = 1,
        xlGroupBox = 4,
        xlListBox = 6,
        xlOptionButton = 7,
    }

    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152,
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlDash = -4115,
        xlDashDot = 4,
        xlDashDotDot = 5,
        xlDot = -4118,
        xlDouble = -4119,
        xlLineStyleNone = -4142,
        xlSlantDashDot = 13,
    }

    public enum XlPlacement
    {
        xlFreeFloating = 3,
        xlMove = 2,
        xlMoveAndSize = 1,
    }

    /// <summary>
    /// Only xlA1 is defined; the interop enum also has xlR1C1 (-4150).
    /// </summary>
    public enum XlReferenceStyle
    {
        xlA1 = 1,
    }

    public enum XlVAlign
    {
        xlVAlignBottom = -4107,
        xlVAlignCenter = -4108,
        xlVAlignTop = -4160,
    }
}
