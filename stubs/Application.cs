// Stand-in for Microsoft Excel: the Application object the add-in is handed in OnConnection. It
// holds the open workbooks and raises the application events where Excel raises them.
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;
using Xl = Microsoft.Office.Interop.Excel;

namespace ExcelStandIn
{
    public class Application : Xl.Application
    {
        internal readonly List<Workbook> Books = new List<Workbook>();
        internal Workbook Active;
        internal int BookNumber;
        internal Range Clipboard;
        // Set when something the host window shows has changed.
        internal bool Changed;

        public Xl.Workbooks Workbooks => new Workbooks(this);
        public Xl.Workbook ActiveWorkbook => Active;
        public Xl.Window ActiveWindow => Active?.Window;
        public Xl.Windows Windows => new Windows(this);
        public Xl.Range Cells => Active.ActiveSheet.Cells;
        public CommandBars CommandBars => new CommandBarSet();
        public bool AutoFormatAsYouTypeReplaceHyperlinks { get; set; } = true;
        public bool DisplayAlerts { get; set; } = true;
        public bool ScreenUpdating { get; set; } = true;

        object statusBar = false;
        public object StatusBar
        {
            get { return statusBar; }
            set { statusBar = value; Changed = true; }
        }

        public Xl.XlCutCopyMode CutCopyMode
        {
            get { return Clipboard == null ? 0 : Xl.XlCutCopyMode.xlCopy; }
            set { if (value == 0) Clipboard = null; }
        }

        /// <summary>
        /// The worksheet function COUNTA: the cells of the range that are not empty.
        /// </summary>
        public double CountA(object Arg1)
        {
            Range range = (Range)Arg1;
            return range.XlRange.CellsUsed().Count();
        }

        public event Xl.AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        public event Xl.AppEvents_SheetActivateEventHandler SheetActivate;
        public event Xl.AppEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick;
        public event Xl.AppEvents_SheetChangeEventHandler SheetChange;
        public event Xl.AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        public event Xl.AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;

        internal Workbook Add(Workbook book)
        {
            Books.Add(book);
            Active = book;
            Changed = true;
            return book;
        }

        internal void Remove(Workbook book)
        {
            Books.Remove(book);
            if (Active == book) Active = Books.LastOrDefault();
            Changed = true;
        }

        internal void RaiseWorkbookOpen(Workbook book) => WorkbookOpen?.Invoke(book);

        internal void RaiseSheetActivate(Worksheet sheet)
        {
            Changed = true;
            SheetActivate?.Invoke(sheet);
        }

        internal void RaiseSheetChange(Worksheet sheet, Range target)
        {
            Changed = true;
            SheetChange?.Invoke(sheet, target);
        }

        internal void RaiseWorkbookBeforeClose(Workbook book, ref bool cancel) => WorkbookBeforeClose?.Invoke(book, ref cancel);

        internal void RaiseWorkbookBeforeSave(Workbook book, bool saveAsUI, ref bool cancel) => WorkbookBeforeSave?.Invoke(book, saveAsUI, ref cancel);

        /// <summary>
        /// What the host does when a cell is double-clicked; true when the handler cancelled the edit.
        /// </summary>
        public bool DoubleClick(Xl.Range target)
        {
            bool cancel = false;
            SheetBeforeDoubleClick?.Invoke(((Range)target).Sheet, target, ref cancel);
            return cancel;
        }
    }

    // The command bars are kept only so that their controls can be enabled.
    public class CommandBarSet : CommandBars, Microsoft.Office.Core.CommandBar, CommandBarControls, CommandBarControl
    {
        public Microsoft.Office.Core.CommandBar this[object Index] => this;
        public CommandBarControls Controls => this;
        CommandBarControl CommandBarControls.this[object Index] => this;
        public bool Enabled { get; set; }
    }
}
