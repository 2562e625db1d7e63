// Part of the Excel stand-in (an in-memory Excel): the shapes of a sheet (form controls and
// AutoShapes) with their text, macro, position, fill, line and font.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The shapes of a sheet, in the order they were added.</summary>
    public class ShapesClass : Shapes
    {
        private readonly WorksheetClass _sheet;
        internal readonly List<ShapeClass> _lstShapes = new List<ShapeClass>();

        internal ShapesClass(WorksheetClass sheet)
        {
            _sheet = sheet;
        }

        public int Count
        {
            get { return _lstShapes.Count; }
        }

        /// <summary>A form control named as Excel names it: "Button 1", "Check Box 2", ... (the number counts the sheet's shapes); its text is its name, a list box has none.</summary>
        public Shape AddFormControl(XlFormControl Type, int Left, int Top, int Width, int Height)
        {
            string strKind;
            switch (Type)
            {
                case XlFormControl.xlButtonControl:
                    strKind = "Button";
                    break;
                case XlFormControl.xlCheckBox:
                    strKind = "Check Box";
                    break;
                case XlFormControl.xlGroupBox:
                    strKind = "Group Box";
                    break;
                case XlFormControl.xlListBox:
                    strKind = "List Box";
                    break;
                case XlFormControl.xlOptionButton:
                    strKind = "Option Button";
                    break;
                default:
                    throw new ArgumentException("The Excel stand-in does not make form controls of type " + Type);
            }
            string strName = strKind + " " + (++_sheet._nShapesMade);
            ShapeClass shp = new ShapeClass(_sheet, strName, MsoShapeType.msoFormControl, Type, Type == XlFormControl.xlListBox ? "" : strName);
            shp.Placement = XlPlacement.xlMove;
            return Place(shp, Left, Top, Width, Height);
        }

        /// <summary>An AutoShape named as Excel names it ("Rectangle 3"), with no text.</summary>
        public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height)
        {
            string strName = Type.ToString().Substring("msoShape".Length) + " " + (++_sheet._nShapesMade);
            ShapeClass shp = new ShapeClass(_sheet, strName, MsoShapeType.msoAutoShape, null, "");
            shp.Placement = XlPlacement.xlMoveAndSize;
            return Place(shp, Left, Top, Width, Height);
        }

        public Shape Item(object Index)
        {
            int nIndex = ExcelErrors.Find(_lstShapes, Index, shp => shp.Name);
            if (nIndex == 0)
            {
                throw new System.Runtime.InteropServices.COMException("The item with the specified name wasn't found: " + Index, unchecked((int)0x80070057));
            }
            return _lstShapes[nIndex - 1];
        }

        public IEnumerator GetEnumerator()
        {
            return _lstShapes.ToArray().GetEnumerator();
        }

        private ShapeClass Place(ShapeClass shp, float fLeft, float fTop, float fWidth, float fHeight)
        {
            shp.Left = fLeft;
            shp.Top = fTop;
            shp.Width = fWidth;
            shp.Height = fHeight;
            _lstShapes.Add(shp);
            return shp;
        }
    }

    /// <summary>
    /// A shape: a form control (button, check box, ...) or an AutoShape. Its formats ("Fill.ForeColor",
    /// "Line.Visible", "Font.Size", ...) and a control's value are kept as set.
    /// </summary>
    public class ShapeClass : Shape, IFormatTarget
    {
        private static readonly Dictionary<string, object> Defaults = new Dictionary<string, object>
        {
            { "Fill.ForeColor", 16777215 }, { "Fill.BackColor", 16777215 }, { "Line.ForeColor", 0 }, { "Line.BackColor", 16777215 },
            { "Line.Visible", MsoTriState.msoTrue }, { "Font.Name", "Calibri" }, { "Font.Size", 11.0 }, { "Font.Color", 0 },
        };

        private readonly WorksheetClass _sheet;
        private readonly Dictionary<string, object> _dicFormats = new Dictionary<string, object>();
        internal readonly XlFormControl? _controlType;
        internal string _strText;

        internal ShapeClass(WorksheetClass sheet, string strName, MsoShapeType type, XlFormControl? controlType, string strText)
        {
            _sheet = sheet;
            Name = strName;
            Type = type;
            _controlType = controlType;
            _strText = strText;
            OnAction = "";
            Locked = true;
            // A new check box or option button is off (xlOff); other controls hold 0.
            Value = controlType == XlFormControl.xlCheckBox || controlType == XlFormControl.xlOptionButton ? -4146 : 0;
        }

        /// <summary>A form control's settings; other shapes have none.</summary>
        public ControlFormat ControlFormat
        {
            get
            {
                CheckFormControl();
                return new ControlFormatClass(this);
            }
        }

        public FillFormat Fill
        {
            get { return new ShapeFillClass(this); }
        }

        public float Height { get; set; }

        public float Left { get; set; }

        public LineFormat Line
        {
            get { return new LineFormatClass(this); }
        }

        public bool Locked { get; set; }

        public string Name { get; set; }

        /// <summary>A form control's object (for an option button, an OptionButton); other shapes have none.</summary>
        public OLEFormat OLEFormat
        {
            get
            {
                CheckFormControl();
                return new OLEFormatClass(this);
            }
        }

        /// <summary>The macro the shape runs when clicked; "" when none.</summary>
        public string OnAction { get; set; }

        public XlPlacement Placement { get; set; }

        public TextFrame TextFrame
        {
            get { return new TextFrameClass(this); }
        }

        public TextFrame2 TextFrame2
        {
            get { return new TextFrame2Class(this); }
        }

        public float Top { get; set; }

        public MsoShapeType Type { get; }

        public float Width { get; set; }

        /// <summary>A form control's value (ControlFormat.Value; xlOn = 1, xlOff = -4146 for check boxes and option buttons).</summary>
        internal int Value { get; set; }

        /// <summary>Selects the shape (Excel's Shape.Select): Selection then gives it; its sheet must be the active one.</summary>
        public void Select()
        {
            if (_sheet._workbook._app.ActiveWorksheet != _sheet)
            {
                throw ExcelErrors.Fail("Select method of Shape class failed");
            }
            _sheet._selection = this;
        }

        object IFormatTarget.GetFormat(params string[] arrKeys)
        {
            object value;
            return _dicFormats.TryGetValue(arrKeys[0], out value) ? value : Defaults[arrKeys[0]];
        }

        void IFormatTarget.SetFormat(string strKey, object value)
        {
            _dicFormats[strKey] = value;
        }

        private void CheckFormControl()
        {
            if (Type != MsoShapeType.msoFormControl)
            {
                throw ExcelErrors.Fail("This member can only be accessed for a form control");
            }
        }
    }

    /// <summary>The text of a shape.</summary>
    public class TextFrameClass : TextFrame
    {
        private readonly ShapeClass _shape;

        internal TextFrameClass(ShapeClass shape)
        {
            _shape = shape;
        }

        /// <summary>The characters from Start (1-based, default 1), Length of them (default: to the end).</summary>
        public Characters Characters(object Start = null, object Length = null)
        {
            int nStart = ExcelErrors.IsMissing(Start) ? 1 : Convert.ToInt32(Start);
            int? nLength = ExcelErrors.IsMissing(Length) ? (int?)null : Convert.ToInt32(Length);
            return new CharactersClass(_shape, nStart, nLength);
        }
    }

    /// <summary>Part of a shape's text; setting Text replaces that part.</summary>
    public class CharactersClass : Characters
    {
        private readonly ShapeClass _shape;
        private readonly int _nStart;
        private readonly int? _nLength;

        internal CharactersClass(ShapeClass shape, int nStart, int? nLength)
        {
            _shape = shape;
            _nStart = nStart;
            _nLength = nLength;
        }

        public Font Font
        {
            get { return new FontClass(_shape); }
        }

        public string Text
        {
            get
            {
                int nFrom = Math.Min(_nStart - 1, _shape._strText.Length);
                return _shape._strText.Substring(nFrom, Math.Min(_nLength ?? int.MaxValue, _shape._strText.Length - nFrom));
            }
            set
            {
                int nFrom = Math.Min(_nStart - 1, _shape._strText.Length);
                int nCount = Math.Min(_nLength ?? int.MaxValue, _shape._strText.Length - nFrom);
                _shape._strText = _shape._strText.Remove(nFrom, nCount).Insert(nFrom, value ?? "");
            }
        }
    }

    /// <summary>A color of a shape's fill, line or text, as an RGB value (red in the low byte).</summary>
    public class ColorFormatClass : ColorFormat, Microsoft.Office.Core.ColorFormat
    {
        private readonly IFormatTarget _target;
        private readonly string _strKey;

        internal ColorFormatClass(IFormatTarget target, string strKey)
        {
            _target = target;
            _strKey = strKey;
        }

        public int RGB
        {
            get { return Convert.ToInt32(_target.GetFormat(_strKey)); }
            set { _target.SetFormat(_strKey, value); }
        }
    }

    /// <summary>The fill of a shape.</summary>
    public class ShapeFillClass : FillFormat
    {
        private readonly ShapeClass _shape;

        internal ShapeFillClass(ShapeClass shape)
        {
            _shape = shape;
        }

        public ColorFormat BackColor
        {
            get { return new ColorFormatClass(_shape, "Fill.BackColor"); }
        }

        public ColorFormat ForeColor
        {
            get { return new ColorFormatClass(_shape, "Fill.ForeColor"); }
        }
    }

    /// <summary>The outline of a shape.</summary>
    public class LineFormatClass : LineFormat
    {
        private readonly ShapeClass _shape;

        internal LineFormatClass(ShapeClass shape)
        {
            _shape = shape;
        }

        public ColorFormat BackColor
        {
            get { return new ColorFormatClass(_shape, "Line.BackColor"); }
        }

        public ColorFormat ForeColor
        {
            get { return new ColorFormatClass(_shape, "Line.ForeColor"); }
        }

        public MsoTriState Visible
        {
            get { return (MsoTriState)((IFormatTarget)_shape).GetFormat("Line.Visible"); }
            set { ((IFormatTarget)_shape).SetFormat("Line.Visible", value); }
        }
    }

    /// <summary>The value of a form control.</summary>
    public class ControlFormatClass : ControlFormat
    {
        private readonly ShapeClass _shape;

        internal ControlFormatClass(ShapeClass shape)
        {
            _shape = shape;
        }

        public int Value
        {
            get { return _shape.Value; }
            set { _shape.Value = value; }
        }
    }

    /// <summary>The object behind a form control.</summary>
    public class OLEFormatClass : OLEFormat
    {
        private readonly ShapeClass _shape;

        internal OLEFormatClass(ShapeClass shape)
        {
            _shape = shape;
        }

        /// <summary>For an option button, its OptionButton; the stand-in models no other control objects.</summary>
        public dynamic Object
        {
            get
            {
                if (_shape._controlType != XlFormControl.xlOptionButton)
                {
                    throw new NotSupportedException("The Excel stand-in models the object of option buttons only");
                }
                return new OptionButtonClass(_shape);
            }
        }
    }

    /// <summary>An option button: Value is xlOn (1) or xlOff (-4146); true and false set them.</summary>
    public class OptionButtonClass : OptionButton
    {
        private readonly ShapeClass _shape;

        internal OptionButtonClass(ShapeClass shape)
        {
            _shape = shape;
        }

        public dynamic Value
        {
            get { return _shape.Value; }
            set { _shape.Value = value is bool ? ((bool)value ? 1 : -4146) : Convert.ToInt32(value); }
        }
    }

    /// <summary>The text of a shape, as Office's TextFrame2.</summary>
    public class TextFrame2Class : TextFrame2
    {
        private readonly ShapeClass _shape;

        internal TextFrame2Class(ShapeClass shape)
        {
            _shape = shape;
        }

        public TextRange2 TextRange
        {
            get { return new TextRange2Class(_shape); }
        }
    }

    /// <summary>The whole text of a shape, as Office's TextRange2.</summary>
    public class TextRange2Class : TextRange2
    {
        private readonly ShapeClass _shape;

        internal TextRange2Class(ShapeClass shape)
        {
            _shape = shape;
        }

        public Font2 Font
        {
            get { return new Font2Class(_shape); }
        }
    }

    /// <summary>The font of a shape's text, as Office's Font2 (the same font as Characters().Font).</summary>
    public class Font2Class : Font2
    {
        private readonly ShapeClass _shape;

        internal Font2Class(ShapeClass shape)
        {
            _shape = shape;
        }

        public Microsoft.Office.Core.FillFormat Fill
        {
            get { return new Font2FillClass(_shape); }
        }

        public float Size
        {
            get { return Convert.ToSingle(((IFormatTarget)_shape).GetFormat("Font.Size")); }
            set { ((IFormatTarget)_shape).SetFormat("Font.Size", value); }
        }
    }

    /// <summary>The fill of a shape's text: its color.</summary>
    public class Font2FillClass : Microsoft.Office.Core.FillFormat
    {
        private readonly ShapeClass _shape;

        internal Font2FillClass(ShapeClass shape)
        {
            _shape = shape;
        }

        public Microsoft.Office.Core.ColorFormat ForeColor
        {
            get { return new ColorFormatClass(_shape, "Font.Color"); }
        }
    }
}
