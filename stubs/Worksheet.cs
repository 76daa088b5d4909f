// Stand-in for Microsoft Excel: a worksheet, kept as a ClosedXML worksheet. Each sheet is one
// object for its whole life, as in Excel, so the add-in may compare sheets by reference.
using System;
using System.Linq;
using ClosedXML.Excel;
using Xl = Microsoft.Office.Interop.Excel;

namespace ExcelStandIn
{
    public class Worksheet : Xl.Worksheet
    {
        internal readonly Workbook Book;
        internal readonly IXLWorksheet Ws;
        // The active cell: Select sets it, FreezePanes splits above and left of it.
        internal int ActiveRow = 1, ActiveColumn = 1;

        internal Worksheet(Workbook book, IXLWorksheet ws)
        {
            Book = book;
            Ws = ws;
        }

        public string Name
        {
            get { return Ws.Name; }
            set { Ws.Name = value; }
        }

        public Xl.XlSheetVisibility Visible
        {
            get
            {
                return Ws.Visibility == XLWorksheetVisibility.Visible ? Xl.XlSheetVisibility.xlSheetVisible : Ws.Visibility == XLWorksheetVisibility.Hidden ? Xl.XlSheetVisibility.xlSheetHidden : Xl.XlSheetVisibility.xlSheetVeryHidden;
            }
            set
            {
                Ws.Visibility = value == Xl.XlSheetVisibility.xlSheetVisible ? XLWorksheetVisibility.Visible : value == Xl.XlSheetVisibility.xlSheetHidden ? XLWorksheetVisibility.Hidden : XLWorksheetVisibility.VeryHidden;
                Book.App.Changed = true;
                if (value == Xl.XlSheetVisibility.xlSheetVisible || Book.ActiveSheet != this) return;
                // Hiding the active sheet activates the next visible one, or else the one before it.
                Worksheet next = Book.All.Skip(Ws.Position).Concat(Book.All.Take(Ws.Position - 1).Reverse()).FirstOrDefault(s => s.Visible == Xl.XlSheetVisibility.xlSheetVisible);
                if (next == null) return;
                Book.ActiveSheet = next;
                Book.App.RaiseSheetActivate(next);
            }
        }

        Range All(char kind) => new Range(this, 1, 1, ExcelStandIn.Range.MaxRows, ExcelStandIn.Range.MaxColumns, kind);
        public Xl.Range Range => All('c');
        public Xl.Range Cells => All('c');
        public Xl.Range Rows => All('r');
        public Xl.Range Columns => All('l');
        public Xl.Range UsedRange => Ws.RangeUsed() == null ? new Range(this, 1, 1, 1, 1) : Wrap(Ws.RangeUsed());
        public Xl.Shapes Shapes => new Shapes(this);
        public Hyperlinks Hyperlinks => new Hyperlinks(this);
        public Outline Outline => new Outline(this);
        public bool FilterMode => Ws.AutoFilter.IsEnabled;

        public void ShowAllData()
        {
            Ws.Rows().Unhide();
        }

        internal Range Wrap(IXLRange r)
        {
            return new Range(this, r.RangeAddress.FirstAddress.RowNumber, r.RangeAddress.FirstAddress.ColumnNumber, r.RangeAddress.LastAddress.RowNumber, r.RangeAddress.LastAddress.ColumnNumber);
        }

        /// <summary>
        /// "A1", "A1:B2", "G:H" (whole columns) or "3:12" (whole rows).
        /// </summary>
        internal Range Parse(string address)
        {
            Range r = Wrap(Ws.Range(address.Replace("$", "")));
            bool columns = address.IndexOfAny("0123456789".ToCharArray()) < 0;
            bool rows = address.ToUpper().IndexOfAny("ABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray()) < 0;
            return new Range(this, r.R1, r.C1, r.R2, r.C2, columns ? 'l' : rows ? 'r' : 'c');
        }

        public dynamic Select(object Replace = null)
        {
            Book.Activate(this);
            return true;
        }

        public void Delete()
        {
            Book.DeleteSheet(this);
        }
    }

    public class Shapes : Xl.Shapes
    {
        readonly Worksheet Sheet;
        internal Shapes(Worksheet sheet) { Sheet = sheet; }
        public int Count => Sheet.Ws.Pictures.Count;
    }

    public class Hyperlinks
    {
        readonly Worksheet Sheet;
        internal Hyperlinks(Worksheet sheet) { Sheet = sheet; }

        /// <summary>
        /// A SubAddress links inside the workbook, an Address outside it.
        /// </summary>
        public object Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
        {
            IXLCell cell = ((Range)Anchor).First;
            string sub = SubAddress is string s ? s : "";
            string tip = ScreenTip is string t ? t : null;
            XLHyperlink link = sub != "" ? new XLHyperlink(sub, tip) : new XLHyperlink(new Uri(Address), tip);
            cell.SetHyperlink(link);
            if (TextToDisplay is string text) cell.Value = text;
            return link;
        }
    }

    public class Outline
    {
        readonly Worksheet Sheet;
        internal Outline(Worksheet sheet) { Sheet = sheet; }

        /// <summary>
        /// Shows the outline levels up to the ones given and hides the detail below them.
        /// </summary>
        public object ShowLevels(object RowLevels = null, object ColumnLevels = null)
        {
            int rows = RowLevels is int r ? r : 0, columns = ColumnLevels is int c ? c : 0;
            if (rows > 0) Sheet.Ws.CollapseRows(rows);
            if (columns > 0) Sheet.Ws.CollapseColumns(columns);
            return true;
        }
    }
}
