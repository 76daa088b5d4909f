/*
 * Declares the part of the Excel object model that the add-in calls, as type-equivalent copies
 * tagged with Excel's type library id so that calls bind to the running Excel's objects.
 * Application joins _Application with the event interface, and Workbook and Worksheet stand over
 * _Workbook and _Worksheet in the same coclass-and-interface pattern Excel's interop uses. Many
 * parameters are optional objects and many properties are dynamic because Excel passes variants.
 * The enum members carry Excel's own numbers and must not be renumbered.
 */
namespace Microsoft.Office.Interop.Excel {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Sh is typed object because the activated sheet can be a worksheet or a chart.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.AppEvents_SheetActivateEventHandler")]
    public delegate void AppEvents_SheetActivateEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

    /// <summary>
    /// Setting Cancel to true stops Excel's own double-click action, such as entering edit mode in
    /// the cell.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.AppEvents_SheetBeforeDoubleClickEventHandler")]
    public delegate void AppEvents_SheetBeforeDoubleClickEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] Range Target, [In, Out] ref bool Cancel);
    
    /// <summary>
    /// Target can span many cells when a paste or fill changes a block at once.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.AppEvents_SheetChangeEventHandler")]
    public delegate void AppEvents_SheetChangeEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] Range Target);
    
    /// <summary>
    /// Setting Cancel to true keeps the workbook open.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.AppEvents_WorkbookBeforeCloseEventHandler")]
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, Out] ref bool Cancel);
    
    /// <summary>
    /// SaveAsUI is true when Excel is about to show the Save As dialog; setting Cancel to true
    /// stops the save.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.AppEvents_WorkbookBeforeSaveEventHandler")]
    public delegate void AppEvents_WorkbookBeforeSaveEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.AppEvents_WorkbookOpenEventHandler")]
    public delegate void AppEvents_WorkbookOpenEventHandler([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

    /// <summary>
    /// The application events Connect handles; the host raises them on its own object.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.AppEvents_Event")]
    public interface AppEvents_Event {
        
        event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        
        event AppEvents_SheetActivateEventHandler SheetActivate;
        
        event AppEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick;
        
        event AppEvents_SheetChangeEventHandler SheetChange;
        
        event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        
        event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
    }

    /// <summary>
    /// Carries the same Guid as Application, which extends it with the events.
    /// </summary>
    [Guid("000208D5-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface _Application {
        
        Workbook ActiveWorkbook { get; }
        
        Window ActiveWindow { get; }
        
        Workbooks Workbooks { get; }
        
        Windows Windows { get; }
        
        /// <summary>
        /// The cells of the active sheet.
        /// </summary>
        Range Cells { get; }
        
        Microsoft.Office.Core.CommandBars CommandBars { get; }
        
        /// <summary>
        /// When true, Excel turns typed web and mail addresses into hyperlinks as the text is
        /// entered.
        /// </summary>
        bool AutoFormatAsYouTypeReplaceHyperlinks { get; set; }
        
        /// <summary>
        /// False makes Excel take the default answer to its prompts, for example overwriting an
        /// existing file on SaveAs.
        /// </summary>
        bool DisplayAlerts { get; set; }
        
        /// <summary>
        /// False stops redrawing while a batch of changes runs; the screen catches up once it is
        /// set back to true.
        /// </summary>
        bool ScreenUpdating { get; set; }
        
        /// <summary>
        /// Text to show, or false to hand the status bar back to the host.
        /// </summary>
        object StatusBar { get; set; }
        
        /// <summary>
        /// Reading it tells whether cells are currently marked for copy (xlCopy) or cut (xlCut).
        /// </summary>
        XlCutCopyMode CutCopyMode { get; set; }
    }

    /// <summary>
    /// One reference of this type reaches both the _Application members and the AppEvents_Event
    /// events.
    /// </summary>
    [Guid("000208D5-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Application : _Application, AppEvents_Event {
    }

    [Guid("000208DB-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Workbooks : IEnumerable {
        
        int Count { get; }
        
        /// <summary>
        /// Leaving Template out creates a blank workbook, and a file path uses that file as the
        /// template.
        /// </summary>
        Workbook Add([In, Optional] object Template);
        
        /// <summary>
        /// ReadOnly true opens the file read-only, and Password supplies the password needed to
        /// open a protected file.
        /// </summary>
        Workbook Open([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, Optional] object UpdateLinks, [In, Optional] object ReadOnly, [In, Optional] object Format, [In, Optional] object Password);
    }

    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface _Workbook {
        
        /// <summary>
        /// Includes chart sheets, while Worksheets holds worksheets alone.
        /// </summary>
        Sheets Sheets { get; }
        
        Sheets Worksheets { get; }
        
        string Name { get; }
        
        /// <summary>
        /// Empty for a workbook that has never been saved.
        /// </summary>
        string Path { get; }
        
        /// <summary>
        /// True while the workbook structure is protected, which blocks adding, deleting, moving
        /// and renaming sheets.
        /// </summary>
        bool ProtectStructure { get; }
        
        /// <summary>
        /// True removes author and other document properties from the file when it is saved.
        /// </summary>
        bool RemovePersonalInformation { get; set; }
        
        /// <summary>
        /// The password to open the file, applied by the next save.
        /// </summary>
        string Password { get; set; }
        
        void Save();
        
        /// <summary>
        /// FileFormat and the extension in Filename need to agree, for example .xlsx with
        /// xlOpenXMLWorkbook (51) and .xlsm with xlOpenXMLWorkbookMacroEnabled (52).
        /// </summary>
        void SaveAs([In, Optional] object Filename, [In, Optional] object FileFormat, [In, Optional] object Password, [In, Optional] object WriteResPassword, [In, Optional] object ReadOnlyRecommended, [In, Optional] object CreateBackup, [In, Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In, Optional] object ConflictResolution, [In, Optional] object AddToMru, [In, Optional] object TextCodepage, [In, Optional] object TextVisualLayout, [In, Optional] object Local);
        
        /// <summary>
        /// Writes a copy under Filename while the open workbook keeps its own path and saved state.
        /// </summary>
        void SaveCopyAs([In, Optional] object Filename);
        
        /// <summary>
        /// SaveChanges false discards unsaved edits; leaving it out lets Excel ask the user when
        /// there are changes.
        /// </summary>
        void Close([In, Optional] object SaveChanges, [In, Optional] object Filename, [In, Optional] object RouteWorkbook);
    }

    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Workbook : _Workbook {
    }

    /// <summary>
    /// Items are returned as object: a sheet may be a worksheet or a chart.
    /// </summary>
    [Guid("000208D7-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Sheets : IEnumerable {
        
        int Count { get; }
        
        /// <summary>
        /// Index is a 1-based position or a sheet name.
        /// </summary>
        object this[[In] object Index] { get; }
        
        /// <summary>
        /// The new sheet goes before Before or after After; with both omitted it goes before the
        /// active sheet.
        /// </summary>
        object Add([In, Optional] object Before, [In, Optional] object After, [In, Optional] object Count, [In, Optional] object Type);
    }

    /// <summary>
    /// Range, Cells, Rows and Columns are indexed properties in Excel; here they return a Range
    /// that is indexed through its default indexer.
    /// </summary>
    [Guid("000208D8-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface _Worksheet {
        
        /// <summary>
        /// Excel limits a sheet name to 31 characters and requires it to be unique within the
        /// workbook.
        /// </summary>
        string Name { get; set; }
        
        /// <summary>
        /// xlSheetVeryHidden hides the sheet so that it cannot be unhidden from Excel's own
        /// interface.
        /// </summary>
        XlSheetVisibility Visible { get; set; }
        
        Range Range { get; }
        
        Range Cells { get; }
        
        Range Rows { get; }
        
        Range Columns { get; }
        
        /// <summary>
        /// Excel returns A1 for a sheet that holds nothing.
        /// </summary>
        Range UsedRange { get; }
        
        Shapes Shapes { get; }
        
        /// <summary>
        /// ShowAllData raises an error when no filter is in effect, so FilterMode is checked first.
        /// </summary>
        bool FilterMode { get; }
        
        void ShowAllData();
    }

    [Guid("000208D8-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Worksheet : _Worksheet {
    }

    /// <summary>
    /// Enumerating a range yields its cells, row by row.
    /// </summary>
    [Guid("00020846-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Range : IEnumerable {
        
        /// <summary>
        /// Two numbers give a cell relative to the range, an address gives that range, and two
        /// ranges give the range between them as corners.
        /// </summary>
        [IndexerName("_Default")]
        dynamic this[[In, Optional] object RowIndex, [In, Optional] object ColumnIndex] { get; set; }
        
        /// <summary>
        /// A single cell gives its value; a larger range gives a 1-based two-dimensional array.
        /// </summary>
        dynamic Value { get; set; }
        
        /// <summary>
        /// Formulas in R1C1 notation, where R[-1]C means the cell one row above in the same column.
        /// </summary>
        dynamic FormulaR1C1 { get; set; }
        
        /// <summary>
        /// Row and Column are the 1-based position of the range's first cell.
        /// </summary>
        int Row { get; }
        
        int Column { get; }
        
        Range Rows { get; }
        
        Range Columns { get; }
        
        Range Cells { get; }
        
        int Count { get; }
        
        Range EntireRow { get; }
        
        Range EntireColumn { get; }
        
        /// <summary>
        /// Hiding applies to whole rows or whole columns, so it is set through EntireRow or
        /// EntireColumn.
        /// </summary>
        dynamic Hidden { get; set; }
        
        /// <summary>
        /// Takes XlHAlign values; xlHAlignCenterAcrossSelection centres text over the range without
        /// merging its cells.
        /// </summary>
        dynamic HorizontalAlignment { get; set; }
        
        dynamic VerticalAlignment { get; set; }
        
        Font Font { get; }
        
        Borders Borders { get; }
        
        /// <summary>
        /// Shift decides which way the remaining cells move to fill the gap.
        /// </summary>
        dynamic Delete([In, Optional] object Shift);
        
        /// <summary>
        /// With a Destination the cells are pasted there directly; without one they go to the
        /// clipboard for PasteSpecial.
        /// </summary>
        dynamic Copy([In, Optional] object Destination);
        
        /// <summary>
        /// xlPasteValuesAndNumberFormats (12) pastes values and number formats but no formulas or
        /// other formatting.
        /// </summary>
        dynamic PasteSpecial([In, Optional, DefaultParameterValue(XlPasteType.xlPasteAll)] XlPasteType Paste, [In, Optional, DefaultParameterValue(XlPasteSpecialOperation.xlPasteSpecialOperationNone)] XlPasteSpecialOperation Operation, [In, Optional] object SkipBlanks, [In, Optional] object Transpose);
    }

    [Guid("0002084D-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Font {
        
        /// <summary>
        /// An index into the workbook's colour palette, or an XlColorIndex value for automatic or
        /// none.
        /// </summary>
        dynamic ColorIndex { get; set; }
    }

    [Guid("00020855-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Borders {
        
        /// <summary>
        /// Index is one of the XlBordersIndex edges, diagonals or inside lines.
        /// </summary>
        Border this[[In] XlBordersIndex Index] { get; }
    }

    [Guid("00020854-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Border {
        
        /// <summary>
        /// LineStyle takes XlLineStyle values and Weight takes XlBorderWeight values.
        /// </summary>
        dynamic LineStyle { get; set; }
        
        dynamic Weight { get; set; }
    }

    [Guid("0002443A-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Shapes {
        
        int Count { get; }
    }

    [Guid("00020893-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Window {
        
        dynamic Caption { get; set; }
        
        bool DisplayGridlines { get; set; }
        
        /// <summary>
        /// xlColorIndexAutomatic restores Excel's default gridline colour.
        /// </summary>
        XlColorIndex GridlineColorIndex { get; set; }
        
        /// <summary>
        /// False shows cells that hold zero as blank.
        /// </summary>
        bool DisplayZeros { get; set; }
        
        /// <summary>
        /// True freezes the rows above and the columns left of the active cell of the active
        /// sheet.
        /// </summary>
        bool FreezePanes { get; set; }
    }

    [Guid("00020892-0000-0000-C000-000000000046")]
    [TypeIdentifier()]
    [ComImport()]
    public interface Windows {
        
        /// <summary>
        /// Index is a 1-based position or a window caption.
        /// </summary>
        Window this[[In] object Index] { get; }
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlDirection")]
    public enum XlDirection {
        
        /// <summary>
        /// Excel's codes for the four directions; the numbers are not sequential, so values are
        /// compared by name.
        /// </summary>
        xlDown = -4121,
        
        xlToLeft = -4159,
        
        xlToRight = -4161,
        
        xlUp = -4162,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSheetVisibility")]
    public enum XlSheetVisibility {
        
        /// <summary>
        /// Visible is -1 (true) and hidden is 0 (false), while the very hidden state uses 2.
        /// </summary>
        xlSheetVisible = -1,
        
        xlSheetHidden = 0,
        
        xlSheetVeryHidden = 2,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlFileFormat")]
    public enum XlFileFormat {
        
        /// <summary>
        /// 50 is the binary .xlsb format, 51 .xlsx, 52 .xlsm and 56 the 97-2003 .xls format.
        /// </summary>
        xlExcel12 = 50,
        
        xlOpenXMLWorkbook = 51,
        
        xlOpenXMLWorkbookMacroEnabled = 52,
        
        xlExcel8 = 56,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAsAccessMode")]
    public enum XlSaveAsAccessMode {
        
        xlNoChange = 1,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlHAlign")]
    public enum XlHAlign {
        
        /// <summary>
        /// -4108 is Excel's shared code for centre and is also used by XlVAlign.
        /// </summary>
        xlHAlignCenter = -4108,
        
        xlHAlignCenterAcrossSelection = 7,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlVAlign")]
    public enum XlVAlign {
        
        xlVAlignCenter = -4108,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlColorIndex")]
    public enum XlColorIndex {
        
        xlColorIndexAutomatic = -4105,
        
        /// <summary>
        /// -4142 is Excel's shared code for none and also appears in XlLineStyle and
        /// XlPasteSpecialOperation.
        /// </summary>
        xlColorIndexNone = -4142,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlBordersIndex")]
    public enum XlBordersIndex {
        
        /// <summary>
        /// The numbers index the Borders collection: 5 and 6 are diagonals, 7 to 10 the outer
        /// edges, 11 and 12 the lines inside a multi-cell range.
        /// </summary>
        xlDiagonalDown = 5,
        
        xlDiagonalUp = 6,
        
        xlEdgeLeft = 7,
        
        xlEdgeTop = 8,
        
        xlEdgeBottom = 9,
        
        xlEdgeRight = 10,
        
        xlInsideVertical = 11,
        
        xlInsideHorizontal = 12,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlLineStyle")]
    public enum XlLineStyle {
        
        xlContinuous = 1,
        
        xlLineStyleNone = -4142,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlBorderWeight")]
    public enum XlBorderWeight {
        
        xlThin = 2,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlDVType")]
    public enum XlDVType {
        
        /// <summary>
        /// Data validation kinds, from an input message alone up to a list or a custom formula.
        /// </summary>
        xlValidateInputOnly = 0,
        
        xlValidateWholeNumber = 1,
        
        xlValidateList = 3,
        
        xlValidateCustom = 7,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlDVAlertStyle")]
    public enum XlDVAlertStyle {
        
        xlValidAlertStop = 1,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlFormatConditionOperator")]
    public enum XlFormatConditionOperator {
        
        xlBetween = 1,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlIMEMode")]
    public enum XlIMEMode {
        
        xlIMEModeNoControl = 0,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlPasteType")]
    public enum XlPasteType {
        
        /// <summary>
        /// xlPasteAll pastes everything copied, while 12 keeps only values and number formats.
        /// </summary>
        xlPasteAll = -4104,
        
        xlPasteValuesAndNumberFormats = 12,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlPasteSpecialOperation")]
    public enum XlPasteSpecialOperation {
        
        xlPasteSpecialOperationNone = -4142,
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlCutCopyMode")]
    public enum XlCutCopyMode {
        
        /// <summary>
        /// The states reported by CutCopyMode when cells are marked for copying or cutting.
        /// </summary>
        xlCopy = 1,
        
        xlCut = 2,
    }
}
