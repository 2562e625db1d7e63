/*
 * Declares the enumerations for workbook, sheet, cell, row, column, object and file actions, the
 * criteria and comparison operators that pick targets, and sets for UI style, system metrics and
 * sign-in results. Every enum except UserFormControlSpecialEffect and SystemMetric takes implicit
 * values counting from 0 in declaration order, so inserting or reordering a member shifts the
 * number behind every later member. Several enums share member names but not numbers, so a value
 * keeps its meaning across them only when it is converted by name. Status_AI is declared before
 * the namespace block and sits in the global namespace.
 */
using System;
using LogicNP.CryptoLicensing;


/// <summary>
/// Lives in the global namespace, not rbnAutoMacro.Utils, so it is visible without that namespace's
/// using directive. NotLoggedIn (0) is its default value.
/// </summary>
public enum Status_AI
{
    NotLoggedIn,
    TrialExpired,
    SubExpired,
    NoSubCode,
    ValidSub,
    Other,
    ExitedB4,
    LoggedIn
}

namespace rbnAutoMacro.Utils
{
    /// <summary>
    /// DoNothing is 0 and so the value of an unset field. RunMacro is the last member, at 8.
    /// </summary>
    public enum Enum_Actions_Workbook
    {    //   ----------------  Workbook   ---------------- //
        DoNothing,
        Save,
        SaveAndEmail,
        SaveAsPDF,
        SaveAsPDFandEmail,
        MergeSheetsToThisWorkbook,
        CloseWithSaving,
        CloseWithoutSaving,
        RunMacro
    }
    /// <summary>
    /// The inline numbers are plain comments, not assignments, so moving a member changes its value
    /// while those numbers stay the same.
    /// </summary>
    public enum Enum_Actions_Sheet
    {
        //                                  WORKSHEETS              --------------- //
        DoNothing,                   //                   0 
        Delete,                      //                   1
        Protect,                     //                   2
        Unprotect,                   //                   3 
        Unhide,                      //                   4
        Hide,                        //                   5 
        VeryHidden,                  //                   6  
        Rename,                      //                   7    
        Move,                        //                  8          
        Copy,                        //                  9       
        SaveAsPDF,                   //                  10
        SaveAsPDFandEmail,           //                  11
        SaveAsOwnXLSX,               //                  12
        SaveASOwnXLSXEmail,          //                  13
        FreezePanes,                 //                  14
        UnFreezePanes,               //                  15
        Activate,                    //                  16
        RunMacro                     //                  17
    }

    /// <summary>
    /// Differs from Enum_Actions_Sheet from index 1 on, because Open takes 1 and Rename, Move,
    /// Copy, Activate and RunMacro are absent. An integer cast maps Enum_Actions_Sheet.Delete (1)
    /// to Open here, and Delete is 2.
    /// </summary>
    public enum Enum_Actions_Sheet_ForSelectBox
    {
        //                                  WORKSHEETS              --------------- //
        DoNothing,                   //                   0 
        Open,                        //                   1
        Delete,                      //                   2
        Protect,                     //                   3
        Unprotect,                   //                   4 
        Unhide,                      //                   5
        Hide,                        //                   6 
        VeryHidden,                  //                   7   
        SaveAsPDF,                   //                  8
        SaveAsPDFandEmail,           //                  9
        SaveAsOwnXLSX,               //                  10
        SaveASOwnXLSXEmail,          //                  11
        FreezePanes,                 //                  12
        UnFreezePanes,               //                  13
    }

    public enum Enum_Actions_SelectNamedRange
    {
        DoNothing,
        GoToRange,
    }

    public enum Enum_Actions_Number
    {
        DoNothing,
        Count,
        RunMacro
    }

    /// <summary>
    /// Object, pivot-table and shape actions share DoNothing through Select as 0 to 5 and then
    /// diverge: RunMacro is 6 here, 7 in Enum_Actions_PivotTable after Refresh, and 8 in
    /// Enum_Actions_Shape after CopyAndPaste and Scale.
    /// </summary>
    public enum Enum_Actions_Object
    {
        //                                  COMMENT / SHAPE

        DoNothing,                   //                   0
        Delete,                      //                   1      
        Rename,                      //                   2   
        Show,                        //                   3 
        Hide,                        //                   4     
        Select,                      //                   5
        RunMacro                     //                   6
    }

    public enum Enum_Actions_PivotTable
    {
        DoNothing,                  //                   0
        Delete,                     //                   1      
        Rename,                     //                   2   
        Show,                       //                   3 
        Hide,                       //                   4     
        Select,                     //                   5
        Refresh,                    //                   6
        RunMacro                    //                   7
    }

    public enum Enum_Actions_Shape
    {
        //                                  SHAPE

        DoNothing,                   //                    0
        Delete,                      //                    1      
        Rename,                      //                    2   
        Show,                        //                    3 
        Hide,                        //                    4     
        Select,                      //                    5
        CopyAndPaste,                //                    6
        Scale,                       //                    7
        RunMacro                     //                    8
    }

    /// <summary>
    /// Name is 0, so an unset field holds Name rather than AllWorkbook.
    /// </summary>
    public enum Enum_Criteria_Item_WorkBook
    {
        Name,
        AllWorkbook,
        AllExceptThisWorkbook
    }


    /// <summary>
    /// SheetByName is 0 and therefore the default value. NonEmptySheets is 5.
    /// </summary>
    public enum Enum_Criteria_Item_Sheet
    {    //   ----------------   Worksheet  ---------------- //
        SheetByName,
        SheetByPosition,
        AllSheets,
        AllExceptActive,
        EmptySheets,
        NonEmptySheets
    }

    public enum Enum_Criteria_Item
    {
        Value,
        ValueOffsetCol,
        Name,
        Type,
        Link
    }

    /// <summary>
    /// Shares Value (0) with Enum_Criteria_Item_Cell but inserts Blank at 1. As a result Odd is 2
    /// here and 1 there, and Hidden is 5 here and 4 there.
    /// </summary>
    public enum Enum_Criteria_Item_RowsAndColumns
    {    //   ----------------   Rows & Columns  ---------------- //
        Value,
        Blank,
        Odd,
        Even,
        nth,
        Hidden,
        Visible,
    }

    /// <summary>
    /// Sixteen members numbered 0 to 15. The blank line before Errors is only layout, so Errors
    /// directly follows Style (10) as 11.
    /// </summary>
    public enum Enum_Criteria_Item_Cell
    {   //   ----------------  Range  -- Cell   ---------------- //

        Value,
        Odd,
        Even,
        nth,
        Hidden,
        Visible,
        Comment,
        Number,
        Date,
        Text,
        Style,

        Errors,
        Dups,
        PositiveNumber,
        NegativeNumber,
        MisspelledWords

    }
    public enum Enum_Criteria_Item_Shape
    {    //   ----------------   ShapesPicturesObjects  ---------------- //
        Name,
        Type,
        AllOnActiveSheet,
        AllInWorkbook
    }
    /// <summary>
    /// Opens with None at 0, so Equals is 1 here but 0 in Enum_Comparison_Value and
    /// Enum_Comparison_Name. The string operators otherwise appear in the same relative order in
    /// all three.
    /// </summary>
    public enum Criteria
    {
        None,
        Equals,
        DoesNotEqual,
        BeginsWith,
        DoesNotBeginWith,
        EndsWith,
        DoesNotEndWith,
        Contains,
        DoesNotContain
    }
    /// <summary>
    /// Inserts the numeric and text tests between DoesNotEqual and BeginsWith. BeginsWith is
    /// therefore 7 here but 2 in Enum_Comparison_Name, and Contains is 11 against 6.
    /// </summary>
    public enum Enum_Comparison_Value
    {
        Equals,
        DoesNotEqual,
        Large,
        LargeOrEqual,
        Small,
        SmallOrEqual,
        IsText,
        BeginsWith,
        DoesNotBeginWith,
        EndsWith,
        DoesNotEndWith,
        Contains,
        DoesNotContain,
    }
    /// <summary>
    /// Holds the same eight string operators as Criteria without None, numbered 0 to 7.
    /// </summary>
    public enum Enum_Comparison_Name
    {
        Equals,
        DoesNotEqual,
        BeginsWith,
        DoesNotBeginWith,
        EndsWith,
        DoesNotEndWith,
        Contains,
        DoesNotContain,
    }

    /// <summary>
    /// Twenty-nine members whose values come only from their position, 0 to 28. For example,
    /// Picture is 21 and WebVideo is 28.
    /// </summary>
    public enum Enum_Comparison_Type
    {
        AutoShape,
        Callout,
        Canvas,
        Chart,
        Comment,
        ContentOfficeAddin,
        Diagram,
        EmbeddedOLEobject,
        FormControl,
        Freeform,
        Graphic,
        Group,
        SmartArtGraphic,
        Ink,
        InkComment,
        Line,
        LinkedGraphic,
        LinkedOLEobject,
        LinkedPicture,
        Media,
        OLEControlObject,
        Picture,
        Placeholder,
        ScriptAnchor,
        MixedShapeType,
        Table,
        TextBox,
        TextEffect,
        WebVideo
    }
    /// <summary>
    /// KeepOpen is 0 and therefore the default value.
    /// </summary>
    public enum OpenAction
    {
        KeepOpen,
        CloseAnsSave,
        CloseWithoutSaving
    }

    public enum Enum_Actions_NamedRanges
    {
        DoNothing,
        Delete,
        DeleteError,
        SetCellValue,
        RunMacro
    }

    /// <summary>
    /// Holds whole-row and whole-column operations (13 to 20) alongside cell operations, with
    /// RunMacro at 21. The blank lines are layout only and leave no gaps in the numbering.
    /// </summary>
    public enum Enum_Actions_Cell
    {   //   ----------------  Range  -- Cell   ---------------- //
        //                                  RANGE


        DoNothing,                   // 0
        ClearContents,               // 1
        Clear,                       // 2    
        CopyPaste,                   // 3
        Highlight,                   // 4
        Style,                       // 5
        Value,                       // 6
        ValueOffset,                 // 7
        Formula,                     // 8
        FormulaR1C1,                 // 9
        FormulaOffset,               // 10
        FormulaR1C1Offset,           // 11
        Comment,                     // 12                

        RowInsert,                   // 13
        RowDelete,                   // 14
        RowHide,                     // 15
        RowUnhide,                   // 16
        ColumnInsert,                // 17
        ColumnDelete,                // 18
        ColumnHide,                  // 19
        ColumnUnhide,                // 20

        RunMacro                     // 21

    }

    /// <summary>
    /// Enum_Actions_Row and Enum_Actions_Column list the same eleven members in the same order, so
    /// an integer means the same action in both. For example, AutoFit is 7 in each. Changing one
    /// list without the other breaks that match.
    /// </summary>
    public enum Enum_Actions_Row
    {   //   ----------------  Rows  -- Row ---------------- //
        //                                  ROWS

        DoNothing,                   // 0
        Delete,                      // 1
        Insert,                      // 2
        Hide,                        // 3
        Unhide,                      // 4    
        Clear,                       // 5
        Highlight,                   // 6
        AutoFit,                     // 7    
        Resize,                      // 8
        CopyPaste,                   // 9        
        RunMacro                     // 10
    }

    /// <summary>
    /// Mirrors Enum_Actions_Row member for member, values 0 to 10.
    /// </summary>
    public enum Enum_Actions_Column
    {   //   ----------------  Columns  -- Column ---------------- //
        //                                  Columns
        DoNothing,                   // 0
        Delete,                      // 1
        Insert,                      // 2
        Hide,                        // 3
        Unhide,                      // 4    
        Clear,                       // 5   
        Highlight,                   // 6
        AutoFit,                     // 7    
        Resize,                      // 8
        CopyPaste,                   // 9
        RunMacro                     // 10

    }
    public enum Enum_Actions_ExternalLinks
    {
        DoNothing,
        BreakLink,
        FindAndReplace,
        RunMacro
    }

    public enum Enum_Actions_ArrayItem
    {

        DoNothing,
        SetValue,
        RunMacro
    }
    public enum Enum_FileDialogBox_Type
    {
        OpenFiles,
        SaveAs
    }

    /// <summary>
    /// ListFiles (0) is the default. The two merge modes are separate values: MergeFiles is 5 and
    /// MergeFiles_MatchHeaders is 6.
    /// </summary>
    public enum FileAction
    {

        ListFiles,
        DeleteFiles,
        MoveFiles,
        CopyFiles,
        OpenFiles,
        MergeFiles,
        MergeFiles_MatchHeaders
    }

    /// <summary>
    /// AllFiles is 0, so an unset filter holds AllFiles.
    /// </summary>
    public enum FileCriteria
    {
        AllFiles,
        ExcelFiles,
        ExcelAndCsvFiles,
        CsvFiles
    }

    /// <summary>
    /// All is 0 and therefore the default paste type.
    /// </summary>
    public enum Enum_PasteType
    {
        All,
        Values,
        ValuesAndNumberFormats,
        Formulas,
        FormulasAndNumberFormats

    }

    public enum Enum_Form_Type
    {
        FrmCopyPasteBuilder,
        FrmLoops,
        FrmFileDialogBoxBuilder,
        FrmSelectBoxBuilder,
        FrmFileProcessWizard

    }

    /// <summary>
    /// ToString and Enum.Parse use the member names exactly as spelled here, for example
    /// Worksheet_Decativate, so renaming a member changes its text form.
    /// </summary>
    public enum Enum_Object_Event
    {
        Cells_ValueChange,
        Cells_SelectionChange,
        Worksheet_Activate,
        Worksheet_Decativate,
        Workbook_Open,
        Workbook_BeforeClose,
        Workbook_BeforeSave
    }

    /// <summary>
    /// Flat to Etched take 0 to 3 implicitly and Bump is set to 6, so 4 and 5 are not members.
    /// Casting either of those integers yields a value that Enum.IsDefined reports as undefined.
    /// </summary>
    public enum UserFormControlSpecialEffect
    {
        Flat,
        Raised,
        Sunken,
        Etched,
        Bump = 6
    }

    /// <summary>
    /// VBADefault is 0 and therefore the default style.
    /// </summary>
    public enum UserFormUIStyle
    {
        VBADefault,
        ExcelOnlineUI,
        Custom
    }

    /// <summary>
    /// The values are set explicitly and equal the Win32 GetSystemMetrics indices of the same
    /// names, so each member cast to int names that metric.
    /// </summary>
    public enum SystemMetric
    {
        SM_CXSCREEN = 0,         // 0x00 
        SM_CYSCREEN = 1,         // 0x01 

        SM_CXVSCROLL = 2,        // 0x02 

        SM_CYHSCROLL = 3,        // 0x03 
    }
    public enum ColorProperty
    {
        BackColor,
        BorderColor,
        ForeColor,
        HoverColor
    }

    /// <summary>
    /// Success (2) and the three Success_ members are separate values, so a test for Success alone
    /// does not match Success_AMact (6), Success_AIact (7) or Success_AM_AI_act (8).
    /// </summary>
    public enum Status_Validate_SignIn
    {
        Email_Exists,
        Email_NoExist,
        Success,
        Invalid_EmailAddress,
        Invalid_Password,
        Other,
        Success_AMact,
        Success_AIact,
        Success_AM_AI_act,
        Invalid_Network

    }


}
