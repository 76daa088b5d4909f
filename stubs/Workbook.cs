// Stand-in for Microsoft Excel: workbooks, their sheets and windows, kept as ClosedXML workbooks.
// Every format is written by ClosedXML as xlsx content under the name given (also .xls and .xlsb,
// which ClosedXML cannot write), and a workbook's open password is kept in the file as the custom
// property StandInPassword: a file that has one opens only with that password.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Xl = Microsoft.Office.Interop.Excel;

namespace ExcelStandIn
{
    public class Workbooks : Xl.Workbooks
    {
        readonly Application App;
        internal Workbooks(Application app) { App = app; }

        public int Count => App.Books.Count;

        public IEnumerator GetEnumerator() => App.Books.ToList().GetEnumerator();

        public Xl.Workbook Add(object Template = null)
        {
            XLWorkbook xl = new XLWorkbook();
            xl.AddWorksheet("Sheet1");
            App.BookNumber++;
            return App.Add(new Workbook(App, xl, "Book" + App.BookNumber));
        }

        /// <summary>
        /// Opens an xlsx-style file (any extension), or a .csv file as one sheet of text and numbers.
        /// </summary>
        public Xl.Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null)
        {
            XLWorkbook xl;
            if (Filename.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
            {
                xl = new XLWorkbook();
                IXLWorksheet ws = xl.AddWorksheet(Path.GetFileNameWithoutExtension(Filename.Replace('\\', '/')));
                string[] lines = File.ReadAllLines(Filename);
                for (int r = 0; r < lines.Length; r++)
                {
                    string[] fields = lines[r].Split(',');
                    for (int c = 0; c < fields.Length; c++)
                    {
                        string field = fields[c].Trim('"');
                        double number;
                        if (double.TryParse(field, out number)) ws.Cell(r + 1, c + 1).Value = number;
                        else if (field != "") ws.Cell(r + 1, c + 1).Value = field;
                    }
                }
            }
            else
            {
                xl = new XLWorkbook(new MemoryStream(File.ReadAllBytes(Filename)));
            }
            IXLCustomProperty kept = xl.CustomProperties.FirstOrDefault(p => p.Name == "StandInPassword");
            string password = Password is string s ? s : "";
            if (kept != null && Convert.ToString(kept.Value) != password)
            {
                throw new UnauthorizedAccessException("您提供的密码不正确。");
            }
            Workbook book = new Workbook(App, xl, Filename);
            book.Password = password;
            App.Add(book);
            App.RaiseWorkbookOpen(book);
            return book;
        }
    }

    public class Workbook : Xl.Workbook
    {
        internal readonly Application App;
        internal readonly XLWorkbook Data;
        readonly Dictionary<IXLWorksheet, Worksheet> Wrappers = new Dictionary<IXLWorksheet, Worksheet>();
        readonly Sheets SheetList;
        internal Worksheet ActiveSheet;
        internal readonly Window Window;

        internal Workbook(Application app, XLWorkbook xl, string fullName)
        {
            App = app;
            Data = xl;
            FullName = fullName;
            SheetList = new Sheets(this);
            Window = new Window(this);
            ActiveSheet = Wrap(xl.Worksheets.FirstOrDefault(w => w.TabActive) ?? xl.Worksheet(1));
        }

        internal Worksheet Wrap(IXLWorksheet ws)
        {
            Worksheet sheet;
            if (!Wrappers.TryGetValue(ws, out sheet))
            {
                sheet = new Worksheet(this, ws);
                Wrappers[ws] = sheet;
            }
            return sheet;
        }

        internal IEnumerable<Worksheet> All => Data.Worksheets.OrderBy(w => w.Position).Select(Wrap).ToList();

        public Xl.Sheets Sheets => SheetList;
        public Xl.Sheets Worksheets => SheetList;

        /// <summary>
        /// As given to Open or SaveAs, with either kind of path separator; "BookN" before a save.
        /// </summary>
        public string FullName { get; private set; }
        public string Name => FullName.Substring(FullName.LastIndexOfAny(new[] { '/', '\\' }) + 1);
        public string Path => FullName.LastIndexOfAny(new[] { '/', '\\' }) < 0 ? "" : FullName.Substring(0, FullName.LastIndexOfAny(new[] { '/', '\\' }));
        public bool ProtectStructure => Data.LockStructure;
        public bool RemovePersonalInformation { get; set; }
        public string Password { get; set; }

        internal void Activate(Worksheet sheet)
        {
            App.Active = this;
            if (ActiveSheet == sheet) return;
            ActiveSheet = sheet;
            App.RaiseSheetActivate(sheet);
        }

        internal void DeleteSheet(Worksheet sheet)
        {
            Wrappers.Remove(sheet.Ws);
            sheet.Ws.Delete();
            if (ActiveSheet == sheet) ActiveSheet = All.First();
            App.Changed = true;
        }

        void Write(string file)
        {
            foreach (IXLWorksheet ws in Data.Worksheets) ws.TabActive = ws.TabSelected = ws == ActiveSheet.Ws && ws.Visibility == XLWorksheetVisibility.Visible;
            Data.CustomProperties.Delete("StandInPassword");
            if (!string.IsNullOrEmpty(Password)) Data.CustomProperties.Add("StandInPassword", Password);
            // ClosedXML reads the stream it last saved to when it saves again, so it stays open.
            MemoryStream stream = new MemoryStream();
            Data.SaveAs(stream);
            File.WriteAllBytes(file, stream.ToArray());
        }

        bool BeforeSave()
        {
            bool cancel = false;
            App.RaiseWorkbookBeforeSave(this, false, ref cancel);
            return !cancel;
        }

        public void Save()
        {
            if (Path == "") throw new InvalidOperationException("工作簿还没有保存过：" + Name);
            if (BeforeSave()) Write(FullName);
        }

        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null, object ReadOnlyRecommended = null, object CreateBackup = null, Xl.XlSaveAsAccessMode AccessMode = Xl.XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            if (!BeforeSave()) return;
            if (Password is string p) this.Password = p;
            FullName = (string)Filename;
            Write(FullName);
            App.Changed = true;
        }

        public void SaveCopyAs(object Filename = null)
        {
            Write((string)Filename);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            bool cancel = false;
            App.RaiseWorkbookBeforeClose(this, ref cancel);
            if (cancel) return;
            if (SaveChanges is bool save && save) Save();
            App.Remove(this);
        }
    }

    public class Sheets : Xl.Sheets
    {
        readonly Workbook Book;
        internal Sheets(Workbook book) { Book = book; }

        public int Count => Book.Data.Worksheets.Count;

        /// <summary>
        /// A 1-based position, or a name in any case; anything else is out of range, as in Excel.
        /// </summary>
        public object this[object Index]
        {
            get
            {
                Worksheet sheet = Index is string name
                    ? Book.All.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                    : Book.All.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
                if (sheet == null) throw new IndexOutOfRangeException("下标越界：" + Index);
                return sheet;
            }
        }

        /// <summary>
        /// A new sheet before Before, after After, or else before the active sheet; it becomes active.
        /// </summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int position = Before is Worksheet b ? b.Ws.Position : After is Worksheet a ? a.Ws.Position + 1 : Book.ActiveSheet.Ws.Position;
            int n = 1;
            while (Book.Data.Worksheets.Any(w => string.Equals(w.Name, "Sheet" + n, StringComparison.OrdinalIgnoreCase))) n++;
            Worksheet sheet = Book.Wrap(Book.Data.Worksheets.Add("Sheet" + n, position));
            Book.Activate(sheet);
            return sheet;
        }

        public IEnumerator GetEnumerator() => Book.All.GetEnumerator();
    }

    public class Window : Xl.Window
    {
        readonly Workbook Book;
        object caption;
        internal Window(Workbook book) { Book = book; }
        IXLWorksheet Ws => Book.ActiveSheet.Ws;

        public dynamic Caption
        {
            get { return caption ?? Book.Name; }
            set { caption = value; Book.App.Changed = true; }
        }

        public bool DisplayGridlines { get { return Ws.ShowGridLines; } set { Ws.ShowGridLines = value; } }
        public bool DisplayZeros { get { return Ws.ShowZeros; } set { Ws.ShowZeros = value; } }
        // ClosedXML keeps no gridline colour: the window remembers it.
        public Xl.XlColorIndex GridlineColorIndex { get; set; }

        public bool FreezePanes
        {
            get { return Ws.SheetView.SplitRow > 0 || Ws.SheetView.SplitColumn > 0; }
            set
            {
                if (value) Ws.SheetView.Freeze(Book.ActiveSheet.ActiveRow - 1, Book.ActiveSheet.ActiveColumn - 1);
                else Ws.SheetView.Freeze(0, 0);
            }
        }
    }

    public class Windows : Xl.Windows
    {
        readonly Application App;
        internal Windows(Application app) { App = app; }

        public Xl.Window this[object Index]
        {
            get
            {
                Workbook book = Index is string name ? App.Books.First(b => string.Equals(b.Name, name, StringComparison.OrdinalIgnoreCase)) : App.Books[Convert.ToInt32(Index) - 1];
                return book.Window;
            }
        }
    }
}
