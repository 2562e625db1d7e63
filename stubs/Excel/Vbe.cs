// Stand-in for the VBA editor object model (Microsoft.Vbe.Interop): the interfaces the add-in calls.
// Part of the Excel stand-in; the in-memory implementation is in VbeClasses.cs.
using System.Collections;

namespace Microsoft.Vbe.Interop
{
    public interface CodeModule
    {
        CodePane CodePane { get; }
        int CountOfDeclarationLines { get; }
        int CountOfLines { get; }
        void AddFromString(string String);
        void DeleteLines(int StartLine, int Count = 1);
        string get_Lines(int StartLine, int Count);
        int get_ProcBodyLine(string ProcName, vbext_ProcKind ProcKind);
        int get_ProcCountLines(string ProcName, vbext_ProcKind ProcKind);
        string get_ProcOfLine(int Line, out vbext_ProcKind ProcKind);
        int get_ProcStartLine(string ProcName, vbext_ProcKind ProcKind);
        void InsertLines(int Line, string String);
    }

    public interface CodePane
    {
        CodeModule CodeModule { get; }
        void GetSelection(out int StartLine, out int StartColumn, out int EndLine, out int EndColumn);
    }

    public interface Properties
    {
        Property Item(object index);
    }

    public interface Property
    {
        dynamic Value { get; set; }
    }

    public interface VBComponent
    {
        CodeModule CodeModule { get; }
        dynamic Designer { get; }
        string Name { get; set; }
        Properties Properties { get; }
        vbext_ComponentType Type { get; }
        void Activate();
    }

    public interface VBComponents : IEnumerable
    {
        int Count { get; }
        VBComponent Add(vbext_ComponentType ComponentType);
        VBComponent Item(object index);
        void Remove(VBComponent VBComponent);
    }

    public interface VBE
    {
        VBProject ActiveVBProject { get; }
        Window MainWindow { get; }
    }

    public enum vbext_ComponentType
    {
        vbext_ct_Document = 100,
        vbext_ct_MSForm = 3,
        vbext_ct_StdModule = 1,
    }

    public enum vbext_ProcKind
    {
        vbext_pk_Get = 3,
        vbext_pk_Let = 1,
        vbext_pk_Proc = 0,
        vbext_pk_Set = 2,
    }

    public interface VBProject
    {
        VBComponents VBComponents { get; }
    }

    /// <summary>
    /// Declares no members, unlike the VBProjects collection of the VBA editor object model, which
    /// has Count, Item and an enumerator over the open projects.
    /// </summary>
    public interface VBProjects
    {
    }

    public interface Window
    {
        bool Visible { get; set; }
    }
}
