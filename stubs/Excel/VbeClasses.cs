// Part of the Excel stand-in (an in-memory Excel): the VBA editor, each workbook's VBA project, its
// components, UserForm designers and code modules that really hold lines and procedures.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Vbe.Interop
{
    /// <summary>The VBA editor of the application.</summary>
    public class VBEClass : VBE
    {
        private readonly ApplicationClass _app;

        internal VBEClass(ApplicationClass app)
        {
            _app = app;
        }

        /// <summary>The project of the active workbook.</summary>
        public VBProject ActiveVBProject
        {
            get { return _app._activeWorkbook == null ? null : _app._activeWorkbook._vbProject; }
        }

        public Window MainWindow
        {
            get { return new VbeWindowClass(_app); }
        }
    }

    /// <summary>The VBA editor's main window; it shows while ApplicationClass.VBEMainWindowVisible is true.</summary>
    public class VbeWindowClass : Window
    {
        private readonly ApplicationClass _app;

        internal VbeWindowClass(ApplicationClass app)
        {
            _app = app;
        }

        public bool Visible
        {
            get { return _app.VBEMainWindowVisible; }
            set { _app.VBEMainWindowVisible = value; }
        }
    }

    /// <summary>The VBA project of a workbook.</summary>
    public class VBProjectClass : VBProject
    {
        internal readonly VBComponentsClass _components = new VBComponentsClass();

        public VBComponents VBComponents
        {
            get { return _components; }
        }
    }

    /// <summary>The components of a project: ThisWorkbook, one document per sheet, then the modules and forms added.</summary>
    public class VBComponentsClass : VBComponents
    {
        internal readonly List<VBComponentClass> _lstComponents = new List<VBComponentClass>();

        public int Count
        {
            get { return _lstComponents.Count; }
        }

        /// <summary>A new standard module "ModuleN" or UserForm "UserFormN" (N the lowest number free), as the VBA editor names them.</summary>
        public VBComponent Add(vbext_ComponentType ComponentType)
        {
            string strBase;
            switch (ComponentType)
            {
                case vbext_ComponentType.vbext_ct_StdModule:
                    strBase = "Module";
                    break;
                case vbext_ComponentType.vbext_ct_MSForm:
                    strBase = "UserForm";
                    break;
                default:
                    throw ExcelErrors.Fail("Add method of VBComponents failed: a component of type " + ComponentType + " cannot be added");
            }
            int n = 1;
            while (IndexOf(strBase + n) > 0)
            {
                n++;
            }
            return AddComponent(ComponentType, strBase + n);
        }

        /// <summary>The component at that 1-based index or with that name.</summary>
        public VBComponent Item(object index)
        {
            int nIndex = ExcelErrors.Find(_lstComponents, index, comp => comp.Name);
            if (nIndex == 0)
            {
                throw ExcelErrors.BadIndex(index);
            }
            return _lstComponents[nIndex - 1];
        }

        public void Remove(VBComponent VBComponent)
        {
            _lstComponents.Remove(VBComponent as VBComponentClass);
        }

        public IEnumerator GetEnumerator()
        {
            return _lstComponents.ToArray().GetEnumerator();
        }

        internal VBComponentClass AddComponent(vbext_ComponentType type, string strName)
        {
            VBComponentClass comp = new VBComponentClass(this, type, strName);
            _lstComponents.Add(comp);
            return comp;
        }

        /// <summary>1-based index of the component of that name (case-insensitive), 0 when none.</summary>
        internal int IndexOf(string strName)
        {
            return ExcelErrors.Find(_lstComponents, strName, comp => comp.Name);
        }
    }

    /// <summary>
    /// A component of a VBA project: a document module (ThisWorkbook, a sheet), a standard module or a
    /// UserForm (with a designer and the design properties Name, Caption, Width, Height).
    /// </summary>
    public class VBComponentClass : VBComponent
    {
        private static readonly Regex NameRx = new Regex(@"^[A-Za-z][A-Za-z0-9_]{0,30}$");

        private readonly VBComponentsClass _components;
        internal readonly CodeModuleClass _codeModule;
        internal readonly Dictionary<string, object> _dicProperties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly UserFormDesigner _designer;
        private string _strName;

        internal VBComponentClass(VBComponentsClass components, vbext_ComponentType type, string strName)
        {
            _components = components;
            Type = type;
            _strName = strName;
            _codeModule = new CodeModuleClass(this);
            if (type == vbext_ComponentType.vbext_ct_MSForm)
            {
                _designer = new UserFormDesigner();
                _dicProperties["Caption"] = strName;
                _dicProperties["Width"] = 240.0;
                _dicProperties["Height"] = 180.0;
            }
        }

        public CodeModule CodeModule
        {
            get { return _codeModule; }
        }

        /// <summary>A UserForm's designer (its Controls); other components have none.</summary>
        public dynamic Designer
        {
            get { return _designer; }
        }

        /// <summary>The module's name (for a document, the CodeName of its sheet or workbook): a VBA name, unique in the project.</summary>
        public string Name
        {
            get { return _strName; }
            set
            {
                int nIndex = _components.IndexOf(value ?? "");
                if (value == null || !NameRx.IsMatch(value) || (nIndex > 0 && _components._lstComponents[nIndex - 1] != this))
                {
                    throw ExcelErrors.Fail("Name conflicts with existing module, project, or object library, or is not valid: " + value);
                }
                _strName = value;
            }
        }

        public Properties Properties
        {
            get { return new PropertiesClass(this); }
        }

        public vbext_ComponentType Type { get; }

        /// <summary>Shows the component in the editor; no editor window is drawn here.</summary>
        public void Activate()
        {
        }
    }

    /// <summary>The design properties of a component: Name, and for a UserForm also Caption, Width and Height.</summary>
    public class PropertiesClass : Properties
    {
        private readonly VBComponentClass _component;

        internal PropertiesClass(VBComponentClass component)
        {
            _component = component;
        }

        public Property Item(object index)
        {
            List<string> lstNames = new List<string>();
            if (_component.Type != vbext_ComponentType.vbext_ct_Document)
            {
                lstNames.Add("Name");
            }
            lstNames.AddRange(_component._dicProperties.Keys);
            int nIndex = ExcelErrors.Find(lstNames, index, strName => strName);
            if (nIndex == 0)
            {
                throw new System.Runtime.InteropServices.COMException("Invalid procedure call or argument: " + index, unchecked((int)0x800A0005));
            }
            return new PropertyClass(_component, lstNames[nIndex - 1]);
        }
    }

    /// <summary>A design property of a component.</summary>
    public class PropertyClass : Property
    {
        private readonly VBComponentClass _component;

        internal PropertyClass(VBComponentClass component, string strName)
        {
            _component = component;
            Name = strName;
        }

        public string Name { get; }

        public dynamic Value
        {
            get { return Name == "Name" ? _component.Name : _component._dicProperties[Name]; }
            set
            {
                if (Name == "Name")
                {
                    _component.Name = Convert.ToString(value);
                }
                else
                {
                    _component._dicProperties[Name] = Name == "Caption" ? (object)Convert.ToString(value) : Convert.ToDouble(value);
                }
            }
        }
    }

    /// <summary>The designer of a UserForm: the controls placed on it.</summary>
    public class UserFormDesigner
    {
        public UserFormControls Controls { get; } = new UserFormControls();
    }

    /// <summary>The controls on a UserForm.</summary>
    public class UserFormControls
    {
        private readonly List<UserFormControl> _lstControls = new List<UserFormControl>();

        /// <summary>
        /// Adds a control of the ProgID ("Forms.Label.1", "Forms.ListBox.1", "Forms.CommandButton.1", ...),
        /// named as the editor names it ("Label1", "CommandButton2") unless a Name is given, in the
        /// editor's default size; labels and buttons show their name as caption.
        /// </summary>
        public UserFormControl Add(string bstrProgID, object Name = null, object Visible = null)
        {
            string[] arrParts = bstrProgID.Split('.');
            string strType = arrParts.Length > 1 ? arrParts[1] : bstrProgID;
            string strName = ExcelErrors.IsMissing(Name) ? null : Name.ToString();
            for (int n = 1; strName == null; n++)
            {
                if (ExcelErrors.Find(_lstControls, strType + n, ctl => ctl.Name) == 0)
                {
                    strName = strType + n;
                }
            }
            UserFormControl control = new UserFormControl
            {
                Name = strName,
                Width = 72,
                Height = strType == "ListBox" ? 72 : strType == "CommandButton" ? 24 : 18,
                Caption = strType == "Label" || strType == "CommandButton" ? strName : "",
            };
            _lstControls.Add(control);
            return control;
        }

        /// <summary>The control at that 0-based index (as MSForms counts) or with that name.</summary>
        public UserFormControl Item(object index)
        {
            int nIndex = index is string ? ExcelErrors.Find(_lstControls, index, ctl => ctl.Name) : Convert.ToInt32(index) + 1;
            if (nIndex < 1 || nIndex > _lstControls.Count)
            {
                throw ExcelErrors.BadIndex(index);
            }
            return _lstControls[nIndex - 1];
        }
    }

    /// <summary>A control on a UserForm, with the properties the add-in sets (in points).</summary>
    public class UserFormControl
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        /// <summary>For a list box: 0 single, 1 multi, 2 extended selection.</summary>
        public int MultiSelect { get; set; }
    }

    /// <summary>
    /// The code of a component, as lines. Procedures are found from the module's own Sub, Function
    /// and Property lines as the VBA editor finds them: the declarations section runs to the last
    /// line of code before the first procedure; a procedure starts after the End line of the one
    /// before it (or after the declarations), so it takes the blank and comment lines just above it,
    /// and the last one also takes the lines after its End line.
    /// </summary>
    public class CodeModuleClass : CodeModule
    {
        private static readonly Regex HeaderRx = new Regex(@"^\s*(?:(?:Public|Private|Friend)\s+)?(?:Static\s+)?(Sub|Function|Property\s+(Get|Let|Set))\s+(\w+)", RegexOptions.IgnoreCase);
        private static readonly Regex EndRx = new Regex(@"^\s*End\s+(Sub|Function|Property)\b", RegexOptions.IgnoreCase);

        private readonly List<string> _lstLines = new List<string>();
        private readonly VBComponentClass _component;
        private readonly CodePaneClass _pane;

        internal CodeModuleClass(VBComponentClass component)
        {
            _component = component;
            _pane = new CodePaneClass(this);
        }

        public CodePane CodePane
        {
            get { return _pane; }
        }

        /// <summary>The lines before the first procedure's start; all lines when there is no procedure.</summary>
        public int CountOfDeclarationLines
        {
            get
            {
                List<ProcInfo> lstProcs = Parse();
                return lstProcs.Count == 0 ? _lstLines.Count : lstProcs[0].Start - 1;
            }
        }

        public int CountOfLines
        {
            get { return _lstLines.Count; }
        }

        /// <summary>Adds the text after the declarations section (at the end when there is no procedure).</summary>
        public void AddFromString(string String)
        {
            _lstLines.InsertRange(CountOfDeclarationLines, SplitLines(String));
        }

        public void DeleteLines(int StartLine, int Count = 1)
        {
            if (StartLine < 1 || Count < 0 || StartLine + Count - 1 > _lstLines.Count)
            {
                throw InvalidCall("DeleteLines(" + StartLine + ", " + Count + ")");
            }
            _lstLines.RemoveRange(StartLine - 1, Count);
        }

        /// <summary>The lines joined by CR LF; lines past the end give nothing.</summary>
        public string get_Lines(int StartLine, int Count)
        {
            if (StartLine < 1 || Count < 0)
            {
                throw InvalidCall("Lines(" + StartLine + ", " + Count + ")");
            }
            if (StartLine > _lstLines.Count)
            {
                return "";
            }
            return string.Join("\r\n", _lstLines.GetRange(StartLine - 1, Math.Min(Count, _lstLines.Count - StartLine + 1)));
        }

        public int get_ProcBodyLine(string ProcName, vbext_ProcKind ProcKind)
        {
            return GetProc(ProcName, ProcKind).Body;
        }

        public int get_ProcCountLines(string ProcName, vbext_ProcKind ProcKind)
        {
            return GetProc(ProcName, ProcKind).Count;
        }

        /// <summary>The procedure the line belongs to; "" (with vbext_pk_Proc) in the declarations section.</summary>
        public string get_ProcOfLine(int Line, out vbext_ProcKind ProcKind)
        {
            if (Line < 1 || Line > _lstLines.Count)
            {
                throw InvalidCall("ProcOfLine(" + Line + ")");
            }
            ProcKind = vbext_ProcKind.vbext_pk_Proc;
            foreach (ProcInfo proc in Parse())
            {
                if (proc.Start <= Line && Line < proc.Start + proc.Count)
                {
                    ProcKind = proc.Kind;
                    return proc.Name;
                }
            }
            return "";
        }

        public int get_ProcStartLine(string ProcName, vbext_ProcKind ProcKind)
        {
            return GetProc(ProcName, ProcKind).Start;
        }

        /// <summary>Inserts the text (one or more lines) before that line; past the end it is appended.</summary>
        public void InsertLines(int Line, string String)
        {
            if (Line < 1)
            {
                throw InvalidCall("InsertLines(" + Line + ")");
            }
            _lstLines.InsertRange(Math.Min(Line, _lstLines.Count + 1) - 1, SplitLines(String));
        }

        /// <summary>The procedure of that name (any case) and kind (Sub and Function are vbext_pk_Proc), or null.</summary>
        internal ProcInfo FindProc(string strName, vbext_ProcKind kind)
        {
            return Parse().Find(proc => proc.Kind == kind && string.Equals(proc.Name, strName, StringComparison.OrdinalIgnoreCase));
        }

        private ProcInfo GetProc(string strName, vbext_ProcKind kind)
        {
            ProcInfo proc = FindProc(strName, kind);
            if (proc == null)
            {
                throw new System.Runtime.InteropServices.COMException("Sub or Function not defined: " + strName + " in " + _component.Name, unchecked((int)0x800A0023));
            }
            return proc;
        }

        private List<ProcInfo> Parse()
        {
            List<ProcInfo> lstProcs = new List<ProcInfo>();
            for (int nLine = 0; nLine < _lstLines.Count; nLine++)
            {
                Match m = HeaderRx.Match(_lstLines[nLine]);
                if (!m.Success)
                {
                    continue;
                }
                ProcInfo proc = new ProcInfo { Name = m.Groups[3].Value, Body = nLine + 1, Kind = vbext_ProcKind.vbext_pk_Proc };
                if (m.Groups[2].Success)
                {
                    string strKind = m.Groups[2].Value.ToLowerInvariant();
                    proc.Kind = strKind == "get" ? vbext_ProcKind.vbext_pk_Get : strKind == "let" ? vbext_ProcKind.vbext_pk_Let : vbext_ProcKind.vbext_pk_Set;
                }
                while (nLine < _lstLines.Count - 1 && !EndRx.IsMatch(_lstLines[nLine]))
                {
                    nLine++;
                }
                proc.End = nLine + 1;
                lstProcs.Add(proc);
            }
            for (int i = 0; i < lstProcs.Count; i++)
            {
                if (i > 0)
                {
                    lstProcs[i].Start = lstProcs[i - 1].End + 1;
                }
                else
                {
                    int nLastCode = lstProcs[0].Body - 1;
                    while (nLastCode > 0 && !IsCode(_lstLines[nLastCode - 1]))
                    {
                        nLastCode--;
                    }
                    lstProcs[i].Start = nLastCode + 1;
                }
                int nLast = i == lstProcs.Count - 1 ? _lstLines.Count : lstProcs[i].End;
                lstProcs[i].Count = nLast - lstProcs[i].Start + 1;
            }
            return lstProcs;
        }

        private static bool IsCode(string strLine)
        {
            string strTrimmed = strLine.Trim();
            return strTrimmed != "" && !strTrimmed.StartsWith("'") && !Regex.IsMatch(strTrimmed, @"^Rem(\s|$)", RegexOptions.IgnoreCase);
        }

        private static string[] SplitLines(string strText)
        {
            return Regex.Split(strText ?? "", "\r\n|\n|\r");
        }

        private static System.Runtime.InteropServices.COMException InvalidCall(string strCall)
        {
            return new System.Runtime.InteropServices.COMException("Invalid procedure call or argument: " + strCall, unchecked((int)0x800A0005));
        }

        /// <summary>A procedure: its first line (with the comments above it), its Sub/Function/Property line, its End line and its line count.</summary>
        internal class ProcInfo
        {
            public string Name;
            public vbext_ProcKind Kind;
            public int Start;
            public int Body;
            public int End;
            public int Count;
        }
    }

    /// <summary>The code window of a module, with its selection (caret) in lines and columns, 1-based.</summary>
    public class CodePaneClass : CodePane
    {
        private readonly CodeModuleClass _codeModule;

        internal CodePaneClass(CodeModuleClass codeModule)
        {
            _codeModule = codeModule;
        }

        public CodeModule CodeModule
        {
            get { return _codeModule; }
        }

        /// <summary>Nobody types in the editor here, so the caret stays where a new window puts it: line 1, column 1.</summary>
        public void GetSelection(out int StartLine, out int StartColumn, out int EndLine, out int EndColumn)
        {
            StartLine = StartColumn = EndLine = EndColumn = 1;
        }
    }
}
