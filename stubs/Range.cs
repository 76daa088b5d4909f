// Stand-in for Microsoft Excel: Range and the objects hanging off it (Font, Interior, Borders,
// Validation, ...), kept in a ClosedXML worksheet. Only what the add-in calls is here, under
// Excel's names, so that static calls, C# dynamic and VB late binding all reach it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;
using Xl = Microsoft.Office.Interop.Excel;

namespace ExcelStandIn
{
    public class Range : Xl.Range
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;
        internal readonly Worksheet Sheet;
        internal readonly int R1, C1, R2, C2;
        // 'c' a block of cells, 'r' whole rows, 'l' whole columns: how one index is read.
        internal readonly char Kind;

        internal Range(Worksheet sheet, int r1, int c1, int r2, int c2, char kind = 'c')
        {
            Sheet = sheet;
            R1 = Math.Min(r1, r2); R2 = Math.Max(r1, r2);
            C1 = Math.Min(c1, c2); C2 = Math.Max(c1, c2);
            Kind = kind;
        }

        internal IXLWorksheet Ws => Sheet.Ws;
        internal IXLRange XlRange => Ws.Range(R1, C1, R2, C2);
        internal IXLCell First => Ws.Cell(R1, C1);
        Application App => Sheet.Book.App;

        static bool Given(object o) => o != null && !(o is System.Reflection.Missing);

        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (RowIndex is Range a)
                {
                    Range b = Given(ColumnIndex) ? (Range)ColumnIndex : a;
                    return new Range(Sheet, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
                }
                if (RowIndex is string address)
                {
                    return Sheet.Parse(address);
                }
                int i = Convert.ToInt32(RowIndex);
                if (Given(ColumnIndex))
                {
                    int j = Convert.ToInt32(ColumnIndex);
                    return new Range(Sheet, R1 + i - 1, C1 + j - 1, R1 + i - 1, C1 + j - 1);
                }
                if (Kind == 'r') return new Range(Sheet, R1 + i - 1, C1, R1 + i - 1, C2, 'r');
                if (Kind == 'l') return new Range(Sheet, R1, C1 + i - 1, R2, C1 + i - 1, 'l');
                int width = C2 - C1 + 1;
                return new Range(Sheet, R1 + (i - 1) / width, C1 + (i - 1) % width, R1 + (i - 1) / width, C1 + (i - 1) % width);
            }
            set { ((Range)this[RowIndex, ColumnIndex]).Value = value; }
        }

        internal static object ValueOf(IXLCell cell)
        {
            XLCellValue v = cell.Value;
            switch (v.Type)
            {
                case XLDataType.Blank: return null;
                case XLDataType.Number: return v.GetNumber();
                case XLDataType.Boolean: return v.GetBoolean();
                case XLDataType.DateTime: return v.GetDateTime();
                default: return v.ToString();
            }
        }

        internal static void SetCell(IXLCell cell, object value)
        {
            if (value is string s && s.StartsWith("="))
                cell.FormulaA1 = s.Substring(1);
            else
                cell.Value = value == null ? Blank.Value : XLCellValue.FromObject(value, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// One cell gives its value; more give a 1-based two-dimensional array. A 2-D array is
        /// written from the top-left, a 1-D array along the first row, anything else into every cell.
        /// </summary>
        public dynamic Value
        {
            get
            {
                if (R1 == R2 && C1 == C2) return ValueOf(First);
                Array values = Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++)
                        values.SetValue(ValueOf(Ws.Cell(r, c)), r - R1 + 1, c - C1 + 1);
                return values;
            }
            set
            {
                object v = value;
                if (v is Array a && a.Rank == 2)
                {
                    for (int i = 0; i < a.GetLength(0) && R1 + i <= R2; i++)
                        for (int j = 0; j < a.GetLength(1) && C1 + j <= C2; j++)
                            SetCell(Ws.Cell(R1 + i, C1 + j), a.GetValue(a.GetLowerBound(0) + i, a.GetLowerBound(1) + j));
                }
                else if (v is Array b && !(v is string))
                {
                    for (int j = 0; j < b.Length && C1 + j <= C2; j++)
                        SetCell(Ws.Cell(R1, C1 + j), b.GetValue(b.GetLowerBound(0) + j));
                }
                else
                {
                    foreach (IXLCell cell in XlRange.Cells(false)) SetCell(cell, v);
                }
                App.RaiseSheetChange(Sheet, this);
            }
        }

        public dynamic FormulaR1C1
        {
            get { return First.HasFormula ? "=" + First.FormulaR1C1 : Convert.ToString(ValueOf(First)); }
            set
            {
                string f = Convert.ToString(value);
                foreach (IXLCell cell in XlRange.Cells(false))
                {
                    if (f.StartsWith("=")) cell.FormulaR1C1 = f.Substring(1); else SetCell(cell, f);
                }
                App.RaiseSheetChange(Sheet, this);
            }
        }

        public int Row => R1;
        public int Column => C1;
        public Xl.Range Rows => new Range(Sheet, R1, C1, R2, C2, 'r');
        public Xl.Range Columns => new Range(Sheet, R1, C1, R2, C2, 'l');
        public Xl.Range Cells => new Range(Sheet, R1, C1, R2, C2);
        public int Count => Kind == 'r' ? R2 - R1 + 1 : Kind == 'l' ? C2 - C1 + 1 : (R2 - R1 + 1) * (C2 - C1 + 1);
        public Xl.Range EntireRow => new Range(Sheet, R1, 1, R2, MaxColumns, 'r');
        public Xl.Range EntireColumn => new Range(Sheet, 1, C1, MaxRows, C2, 'l');
        public string Address => R1 == R2 && C1 == C2 ? First.Address.ToStringFixed() : XlRange.RangeAddress.ToStringFixed();
        public Xl.Range CurrentRegion => Sheet.Wrap(First.CurrentRegion);
        public RangeEnd End => new RangeEnd(this);

        bool WholeRows => C1 == 1 && C2 == MaxColumns;
        bool WholeColumns => R1 == 1 && R2 == MaxRows;

        internal IXLStyle Style
        {
            get
            {
                if (WholeRows && WholeColumns) return Ws.Style;
                if (WholeColumns) return Ws.Columns(C1, C2).Style;
                if (WholeRows) return Ws.Rows(R1, R2).Style;
                return XlRange.Style;
            }
        }

        public dynamic Hidden
        {
            get { return Kind == 'l' ? Ws.Column(C1).IsHidden : Ws.Row(R1).IsHidden; }
            set
            {
                bool hide = Convert.ToBoolean(value);
                if (Kind == 'l')
                {
                    IXLColumns columns = WholeRows ? Ws.Columns() : Ws.Columns(C1, C2);
                    if (hide) columns.Hide(); else columns.Unhide();
                }
                else
                {
                    IXLRows rows = WholeColumns ? Ws.Rows() : Ws.Rows(R1, R2);
                    if (hide) rows.Hide(); else rows.Unhide();
                }
            }
        }

        static readonly int[] HAlignCodes = { -4108, 3, 7, -4131, 2, -4152, 4, 1, 5, -4130 };
        static readonly XLAlignmentHorizontalValues[] HAligns = { XLAlignmentHorizontalValues.Center, XLAlignmentHorizontalValues.Center, XLAlignmentHorizontalValues.CenterContinuous, XLAlignmentHorizontalValues.Left, XLAlignmentHorizontalValues.Left, XLAlignmentHorizontalValues.Right, XLAlignmentHorizontalValues.Right, XLAlignmentHorizontalValues.General, XLAlignmentHorizontalValues.Fill, XLAlignmentHorizontalValues.Justify };

        public dynamic HorizontalAlignment
        {
            get { return HAlignCodes[Array.IndexOf(HAligns, First.Style.Alignment.Horizontal)]; }
            set { Style.Alignment.Horizontal = HAligns[Array.IndexOf(HAlignCodes, Convert.ToInt32(value))]; }
        }

        public dynamic VerticalAlignment
        {
            get { return First.Style.Alignment.Vertical == XLAlignmentVerticalValues.Center ? -4108 : First.Style.Alignment.Vertical == XLAlignmentVerticalValues.Top ? -4160 : -4107; }
            set
            {
                int v = Convert.ToInt32(value);
                Style.Alignment.Vertical = v == -4108 ? XLAlignmentVerticalValues.Center : v == -4160 ? XLAlignmentVerticalValues.Top : XLAlignmentVerticalValues.Bottom;
            }
        }

        public dynamic WrapText
        {
            get { return First.Style.Alignment.WrapText; }
            set { Style.Alignment.WrapText = Convert.ToBoolean(value); }
        }

        public dynamic NumberFormat
        {
            get { return First.Style.NumberFormat.Format; }
            set { Style.NumberFormat.Format = Convert.ToString(value); }
        }

        public dynamic ColumnWidth
        {
            get { return Ws.Column(C1).Width; }
            set { Ws.Columns(C1, C2).Width = Convert.ToDouble(value); }
        }

        public dynamic RowHeight
        {
            get { return Ws.Row(R1).Height; }
            set { Ws.Rows(R1, R2).Height = Convert.ToDouble(value); }
        }

        public Xl.Font Font => new Font(this);
        public Interior Interior => new Interior(this);
        public Xl.Borders Borders => new Borders(this);
        public Validation Validation => new Validation(this);
        public FormatConditions FormatConditions => new FormatConditions(this);

        public dynamic Select()
        {
            Sheet.Select();
            Sheet.ActiveRow = R1;
            Sheet.ActiveColumn = C1;
            return true;
        }

        public dynamic AutoFit()
        {
            if (Kind == 'r') Ws.Rows(R1, R2).AdjustToContents(); else Ws.Columns(C1, C2).AdjustToContents();
            return true;
        }

        public dynamic Group()
        {
            if (Kind == 'r') Ws.Rows(R1, R2).Group(); else Ws.Columns(C1, C2).Group();
            return true;
        }

        public void Merge()
        {
            XlRange.Merge();
        }

        public dynamic Delete(object Shift = null)
        {
            if (Kind == 'r') Ws.Rows(R1, R2).Delete();
            else if (Kind == 'l') Ws.Columns(C1, C2).Delete();
            else XlRange.Delete(XLShiftDeletedCells.ShiftCellsUp);
            return true;
        }

        public dynamic Copy(object Destination = null)
        {
            App.Clipboard = this;
            return true;
        }

        /// <summary>
        /// Pastes what Copy took: values, and number formats unless only values are asked for.
        /// </summary>
        public dynamic PasteSpecial(Xl.XlPasteType Paste = Xl.XlPasteType.xlPasteAll, Xl.XlPasteSpecialOperation Operation = Xl.XlPasteSpecialOperation.xlPasteSpecialOperationNone, object SkipBlanks = null, object Transpose = null)
        {
            Range source = App.Clipboard;
            for (int r = source.R1; r <= source.R2; r++)
                for (int c = source.C1; c <= source.C2; c++)
                {
                    IXLCell from = source.Ws.Cell(r, c), to = Ws.Cell(R1 + r - source.R1, C1 + c - source.C1);
                    SetCell(to, ValueOf(from));
                    to.Style.NumberFormat.Format = from.Style.NumberFormat.Format;
                }
            App.RaiseSheetChange(Sheet, this);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = R1; r <= R2; r++)
                for (int c = C1; c <= C2; c++)
                    yield return new Range(Sheet, r, c, r, c);
        }
    }

    /// <summary>
    /// Range.End[direction]: the edge of the block the cell is in, or the next filled cell.
    /// </summary>
    public class RangeEnd
    {
        readonly Range From;
        internal RangeEnd(Range from) { From = from; }

        public Range this[object Direction]
        {
            get
            {
                int d = Convert.ToInt32(Direction);
                int dr = d == (int)Xl.XlDirection.xlUp ? -1 : d == (int)Xl.XlDirection.xlDown ? 1 : 0;
                int dc = d == (int)Xl.XlDirection.xlToLeft ? -1 : d == (int)Xl.XlDirection.xlToRight ? 1 : 0;
                IXLWorksheet ws = From.Ws;
                int r = From.R1, c = From.C1;
                Func<int, int, bool> inside = (x, y) => x >= 1 && x <= Range.MaxRows && y >= 1 && y <= Range.MaxColumns;
                Func<int, int, bool> filled = (x, y) => !ws.Cell(x, y).IsEmpty();
                if (inside(r + dr, c + dc) && filled(r, c) && filled(r + dr, c + dc))
                {
                    while (inside(r + dr, c + dc) && filled(r + dr, c + dc)) { r += dr; c += dc; }
                }
                else
                {
                    // Jump over the empty cells to the nearest filled one in that direction.
                    IEnumerable<int> used = dr != 0
                        ? ws.Column(c).CellsUsed().Select(x => x.Address.RowNumber)
                        : ws.Row(r).CellsUsed().Select(x => x.Address.ColumnNumber);
                    int at = dr != 0 ? r : c, step = dr + dc;
                    List<int> ahead = used.Where(x => (x - at) * step > 0).ToList();
                    int next = ahead.Count == 0 ? (step < 0 ? 1 : (dr != 0 ? Range.MaxRows : Range.MaxColumns)) : (step < 0 ? ahead.Max() : ahead.Min());
                    if (dr != 0) r = next; else c = next;
                }
                return new Range(From.Sheet, r, c, r, c);
            }
        }
    }

    public class Font : Xl.Font
    {
        readonly Range Owner;
        internal Font(Range owner) { Owner = owner; }
        IXLFont Read => Owner.First.Style.Font;
        IXLFont Write => Owner.Style.Font;

        public dynamic Name { get { return Read.FontName; } set { Write.FontName = Convert.ToString(value); } }
        public dynamic Size { get { return Read.FontSize; } set { Write.FontSize = Convert.ToDouble(value); } }
        public dynamic Bold { get { return Read.Bold; } set { Write.Bold = Convert.ToBoolean(value); } }
        public dynamic ColorIndex { get { return Colors.IndexOf(Read.FontColor); } set { Write.FontColor = Colors.FromIndex(value); } }
    }

    public class Interior
    {
        readonly Range Owner;
        internal Interior(Range owner) { Owner = owner; }
        public dynamic ColorIndex
        {
            set { Owner.Style.Fill.BackgroundColor = Colors.FromIndex(value); }
        }
    }

    /// <summary>
    /// Excel's ColorIndex n is the workbook palette's indexed colour n + 7.
    /// </summary>
    static class Colors
    {
        internal static XLColor FromIndex(object index)
        {
            int i = Convert.ToInt32(index);
            return i >= 1 && i <= 56 ? XLColor.FromIndex(i + 7) : XLColor.Black;
        }

        internal static int IndexOf(XLColor color)
        {
            return color.ColorType == XLColorType.Indexed && color.Indexed >= 8 ? color.Indexed - 7 : (int)Xl.XlColorIndex.xlColorIndexAutomatic;
        }
    }

    public class Borders : Xl.Borders
    {
        readonly Range Owner;
        internal Borders(Range owner) { Owner = owner; }

        // 1 to 4 are the old xlLeft, xlRight, xlTop and xlBottom: that side of every cell.
        public Border this[object Index] => new Border(Owner, Convert.ToInt32(Index));
        Xl.Border Xl.Borders.this[Xl.XlBordersIndex Index] => this[(object)Index];
    }

    public class Border : Xl.Border
    {
        readonly Range Owner;
        readonly int Index;
        internal Border(Range owner, int index) { Owner = owner; Index = index; }

        // Each edge named by the index, as the range it falls on and the side of that range.
        IEnumerable<Tuple<IXLRange, string>> Edges()
        {
            Range o = Owner;
            Func<int, int, int, int, string, Tuple<IXLRange, string>> edge = (r1, c1, r2, c2, side) => Tuple.Create(o.Ws.Range(r1, c1, r2, c2), side);
            switch (Index)
            {
                case 1: yield return edge(o.R1, o.C1, o.R2, o.C2, "Left"); break;
                case 2: yield return edge(o.R1, o.C1, o.R2, o.C2, "Right"); break;
                case 3: yield return edge(o.R1, o.C1, o.R2, o.C2, "Top"); break;
                case 4: yield return edge(o.R1, o.C1, o.R2, o.C2, "Bottom"); break;
                case 5: yield return edge(o.R1, o.C1, o.R2, o.C2, "DiagonalDown"); break;
                case 6: yield return edge(o.R1, o.C1, o.R2, o.C2, "DiagonalUp"); break;
                case 7: yield return edge(o.R1, o.C1, o.R2, o.C1, "Left"); break;
                case 8: yield return edge(o.R1, o.C1, o.R1, o.C2, "Top"); break;
                case 9: yield return edge(o.R2, o.C1, o.R2, o.C2, "Bottom"); break;
                case 10: yield return edge(o.R1, o.C2, o.R2, o.C2, "Right"); break;
                case 11: if (o.C2 > o.C1) yield return edge(o.R1, o.C1, o.R2, o.C2 - 1, "Right"); break;
                case 12: if (o.R2 > o.R1) yield return edge(o.R1, o.C1, o.R2 - 1, o.C2, "Bottom"); break;
            }
        }

        static XLBorderStyleValues Get(IXLBorder b, string side)
        {
            switch (side)
            {
                case "Left": return b.LeftBorder;
                case "Right": return b.RightBorder;
                case "Top": return b.TopBorder;
                case "Bottom": return b.BottomBorder;
                default: return b.DiagonalBorder;
            }
        }

        static void Set(IXLBorder b, string side, XLBorderStyleValues style)
        {
            switch (side)
            {
                case "Left": b.LeftBorder = style; break;
                case "Right": b.RightBorder = style; break;
                case "Top": b.TopBorder = style; break;
                case "Bottom": b.BottomBorder = style; break;
                default:
                    b.DiagonalBorder = style;
                    if (side == "DiagonalUp") b.DiagonalUp = style != XLBorderStyleValues.None; else b.DiagonalDown = style != XLBorderStyleValues.None;
                    break;
            }
        }

        static void SetColor(IXLBorder b, string side, XLColor color)
        {
            switch (side)
            {
                case "Left": b.LeftBorderColor = color; break;
                case "Right": b.RightBorderColor = color; break;
                case "Top": b.TopBorderColor = color; break;
                case "Bottom": b.BottomBorderColor = color; break;
                default: b.DiagonalBorderColor = color; break;
            }
        }

        XLBorderStyleValues Current
        {
            get
            {
                Tuple<IXLRange, string> e = Edges().FirstOrDefault();
                return e == null ? XLBorderStyleValues.None : Get(e.Item1.FirstCell().Style.Border, e.Item2);
            }
        }

        public dynamic LineStyle
        {
            get { return Current == XLBorderStyleValues.None ? (int)Xl.XlLineStyle.xlLineStyleNone : (int)Xl.XlLineStyle.xlContinuous; }
            set
            {
                XLBorderStyleValues style = Convert.ToInt32(value) == (int)Xl.XlLineStyle.xlLineStyleNone ? XLBorderStyleValues.None : XLBorderStyleValues.Thin;
                foreach (Tuple<IXLRange, string> e in Edges()) Set(e.Item1.Style.Border, e.Item2, style);
            }
        }

        public dynamic Weight
        {
            get { return Current == XLBorderStyleValues.Medium ? -4138 : Current == XLBorderStyleValues.Thick ? 4 : Current == XLBorderStyleValues.Hair ? 1 : 2; }
            set
            {
                int w = Convert.ToInt32(value);
                XLBorderStyleValues style = w == -4138 ? XLBorderStyleValues.Medium : w == 4 ? XLBorderStyleValues.Thick : w == 1 ? XLBorderStyleValues.Hair : XLBorderStyleValues.Thin;
                foreach (Tuple<IXLRange, string> e in Edges()) Set(e.Item1.Style.Border, e.Item2, style);
            }
        }

        public dynamic ColorIndex
        {
            set { foreach (Tuple<IXLRange, string> e in Edges()) SetColor(e.Item1.Style.Border, e.Item2, Colors.FromIndex(value)); }
        }
    }

    /// <summary>
    /// The data validation of a range, found again by the range on every call.
    /// </summary>
    public class Validation
    {
        readonly Range Owner;
        internal Validation(Range owner) { Owner = owner; }

        IXLDataValidation Rule => Owner.Ws.DataValidations.GetAllInRange(Owner.XlRange.RangeAddress).FirstOrDefault() ?? Owner.XlRange.CreateDataValidation();

        public void Delete()
        {
            IXLRange range = Owner.XlRange;
            Owner.Ws.DataValidations.Delete(v => v.Ranges.Any(r => r.Intersects(range)));
        }

        public void Add(object Type, object AlertStyle = null, object Operator = null, object Formula1 = null, object Formula2 = null)
        {
            IXLDataValidation rule = Owner.XlRange.CreateDataValidation();
            string f1 = Convert.ToString(Formula1 is System.Reflection.Missing ? null : Formula1), f2 = Convert.ToString(Formula2 is System.Reflection.Missing ? null : Formula2);
            switch ((Xl.XlDVType)Convert.ToInt32(Type))
            {
                case Xl.XlDVType.xlValidateWholeNumber: rule.WholeNumber.Between(f1, f2); break;
                case Xl.XlDVType.xlValidateList: rule.List(f1); break;
                case Xl.XlDVType.xlValidateCustom: rule.Custom(f1.TrimStart('=')); break;
                default: rule.AllowedValues = XLAllowedValues.AnyValue; break;
            }
            rule.ErrorStyle = XLErrorStyle.Stop;
        }

        // The add-in only sets these.
        public bool IgnoreBlank { set { Rule.IgnoreBlanks = value; } }
        public bool InCellDropdown { set { Rule.InCellDropdown = value; } }
        public string InputTitle { set { Rule.InputTitle = value; } }
        public string ErrorTitle { set { Rule.ErrorTitle = value; } }
        public string InputMessage { set { Rule.InputMessage = value; } }
        public string ErrorMessage { set { Rule.ErrorMessage = value; } }
        public bool ShowInput { set { Rule.ShowInputMessage = value; } }
        public bool ShowError { set { Rule.ShowErrorMessage = value; } }
        // ClosedXML keeps no input-method mode; the value is taken and dropped.
        public object IMEMode { set { } }
    }

    public class FormatConditions
    {
        readonly Range Owner;
        internal FormatConditions(Range owner) { Owner = owner; }

        public void Delete()
        {
            IXLRange range = Owner.XlRange;
            Owner.Ws.ConditionalFormats.Remove(f => f.Ranges.Any(r => r.Intersects(range)));
        }
    }
}
