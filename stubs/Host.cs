// Stand-in for Microsoft Excel: the host window. It loads the add-in by its ProgId as Excel loads a
// COM add-in, draws the ribbon tab from the add-in's customUI XML and calls the callbacks it
// names, and shows the active workbook's sheets in a grid that raises Excel's cell events.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Extensibility;
using Microsoft.Office.Core;
using Microsoft.VisualBasic;

namespace ExcelStandIn
{
    public class HostWindow : Form
    {
        public readonly Application App;
        public readonly object AddIn;
        readonly TabControl Ribbon = new TabControl { Dock = DockStyle.Top, Height = 110 };
        readonly ToolStrip SheetTabs = new ToolStrip { Dock = DockStyle.Bottom };
        readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, EditMode = DataGridViewEditMode.EditProgrammatically, AllowUserToAddRows = false, RowHeadersWidth = 60 };
        readonly StatusStrip Status = new StatusStrip();
        readonly Timer Refresher = new Timer { Interval = 200 };
        // Every ribbon control by id, with the XML element it was drawn from.
        public readonly Dictionary<string, ToolStripItem> RibbonItems = new Dictionary<string, ToolStripItem>();
        Array Custom = new object[0];
        // Set while the host opens the cell editor itself: Mono's grid would open one on a second
        // click of the current cell, and that edit would write the cell when a dialog takes the focus.
        bool Editing;
        // The sheet the grid last drew.
        Worksheet ShownSheet;

        public HostWindow(Application app)
        {
            App = app;
            Text = "ExcelStandIn";
            Size = new Size(1100, 700);
            ToolStrip files = new ToolStrip { Dock = DockStyle.Top };
            files.Items.Add("打开", null, (s, e) => Try(OpenFile));
            files.Items.Add("新建", null, (s, e) => Try(() => App.Workbooks.Add()));
            files.Items.Add("保存", null, (s, e) => Try(() => App.Active?.Save()));
            files.Items.Add("关闭", null, (s, e) => Try(() => App.Active?.Close()));
            Status.Items.Add(new ToolStripStatusLabel());
            Controls.Add(Grid);
            Controls.Add(SheetTabs);
            Controls.Add(files);
            Controls.Add(Ribbon);
            Controls.Add(Status);
            Grid.CellDoubleClick += Grid_CellDoubleClick;
            Grid.CellEndEdit += Grid_CellEndEdit;
            Grid.CellBeginEdit += (s, e) => e.Cancel = !Editing;
            Refresher.Tick += (s, e) => { if (App.Changed) ShowSheet(); };

            // Excel's part of loading a COM add-in.
            AddIn = Interaction.CreateObject("ExcelMailer.Connect");
            ((IDTExtensibility2)AddIn).OnConnection(App, ext_ConnectMode.ext_cm_Startup, null, ref Custom);
            XDocument ui = XDocument.Parse(((IRibbonExtensibility)AddIn).GetCustomUI("Microsoft.Excel.Workbook"));
            foreach (XElement tab in ui.Descendants(ui.Root.Name.Namespace + "tab"))
            {
                ToolStrip bar = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
                foreach (XElement group in tab.Elements())
                {
                    bar.Items.Add(new ToolStripLabel((string)group.Attribute("label")) { ForeColor = Color.Gray });
                    foreach (XElement control in group.Elements()) bar.Items.Add(Draw(control, false));
                    bar.Items.Add(new ToolStripSeparator());
                }
                TabPage page = new TabPage((string)tab.Attribute("label")) { Name = (string)tab.Attribute("id") };
                page.Controls.Add(bar);
                Ribbon.TabPages.Add(page);
            }
            RefreshRibbon();
            if (ui.Root.Attribute("onLoad") != null) Call((string)ui.Root.Attribute("onLoad"), new object[] { new RibbonUI(this) });
            ((IDTExtensibility2)AddIn).OnStartupComplete(ref Custom);
            ShowSheet();
            Refresher.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Refresher.Stop();
            // Excel closes its workbooks on the way out, each with its WorkbookBeforeClose.
            foreach (Workbook book in App.Books.ToList()) book.Close();
            ((IDTExtensibility2)AddIn).OnBeginShutdown(ref Custom);
            ((IDTExtensibility2)AddIn).OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref Custom);
            base.OnFormClosed(e);
        }

        class RibbonControl : IRibbonControl
        {
            public string Id { get; set; }
        }

        class RibbonUI : IRibbonUI
        {
            readonly HostWindow Host;
            public RibbonUI(HostWindow host) { Host = host; }
            public void Invalidate() => Host.RefreshRibbon();
            public void ActivateTab(string ControlID) => Host.Ribbon.SelectedTab = Host.Ribbon.TabPages[ControlID];
        }

        public string ActiveTab => Ribbon.SelectedTab?.Name;

        /// <summary>
        /// Calls the add-in's callback by name. An exception is shown, not thrown: in a message box
        /// from an action, on the status bar from a get-callback, whose control then keeps its default.
        /// </summary>
        object Call(string callback, object[] args, bool getter = false)
        {
            try
            {
                return AddIn.GetType().GetMethod(callback).Invoke(AddIn, args);
            }
            catch (TargetInvocationException ex)
            {
                if (getter) Status.Items[0].Text = callback + ": " + ex.InnerException.Message;
                else MessageBox.Show(ex.InnerException.Message, callback);
                return null;
            }
        }

        ToolStripItem Draw(XElement e, bool inMenu)
        {
            string id = (string)e.Attribute("id");
            ToolStripItem item;
            switch (e.Name.LocalName)
            {
                case "menu":
                    ToolStripDropDownItem menu = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                    foreach (XElement child in e.Elements()) menu.DropDownItems.Add(Draw(child, true));
                    item = menu;
                    break;
                case "splitButton":
                    ToolStripSplitButton split = new ToolStripSplitButton();
                    XElement button = e.Elements().First(x => x.Name.LocalName == "button");
                    split.ButtonClick += (s, a) => Call((string)button.Attribute("onAction"), new object[] { new RibbonControl { Id = (string)button.Attribute("id") } });
                    foreach (XElement child in e.Elements().Where(x => x.Name.LocalName == "menu").SelectMany(x => x.Elements())) split.DropDownItems.Add(Draw(child, true));
                    RibbonItems[(string)button.Attribute("id")] = split;
                    split.Tag = button;
                    RibbonItems[id] = split;
                    return split;
                case "checkBox":
                    ToolStripButton check = new ToolStripButton { CheckOnClick = true };
                    check.Click += (s, a) =>
                    {
                        object[] args = { new RibbonControl { Id = id }, check.Checked };
                        Call((string)e.Attribute("onAction"), args);
                    };
                    item = check;
                    break;
                default:
                    item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                    item.Click += (s, a) => Call((string)e.Attribute("onAction"), new object[] { new RibbonControl { Id = id } });
                    break;
            }
            item.Tag = e;
            RibbonItems[id] = item;
            return item;
        }

        /// <summary>
        /// What Invalidate asks for: every get-callback of every control is read again.
        /// </summary>
        public void RefreshRibbon()
        {
            foreach (ToolStripItem item in RibbonItems.Values.Distinct())
            {
                XElement e = (XElement)item.Tag;
                RibbonControl control = new RibbonControl { Id = (string)e.Attribute("id") };
                Func<string, object> get = name => e.Attribute(name) == null ? null : Call((string)e.Attribute(name), new object[] { control }, true);
                item.Text = (string)(get("getLabel") ?? (string)e.Attribute("label") ?? "");
                item.Image = get("getImage") as Image;
                item.Enabled = (bool)(get("getEnabled") ?? true);
                item.Visible = (bool)(get("getVisible") ?? true);
                if (item is ToolStripButton b && e.Attribute("getPressed") != null) b.Checked = (bool)(get("getPressed") ?? false);
            }
        }

        /// <summary>
        /// Clicks a ribbon control as a user would: a button runs its action, a check box toggles.
        /// </summary>
        public void ClickControl(string id)
        {
            ToolStripItem item = RibbonItems[id];
            if (item is ToolStripSplitButton split && ((XElement)split.Tag).Attribute("id").Value == id) split.PerformButtonClick();
            else item.PerformClick();
        }

        void Try(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ExcelStandIn");
            }
            ShowSheet();
        }

        void OpenFile()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string password = Interaction.InputBox("打开密码（没有就留空）", "ExcelStandIn");
                App.Workbooks.Open(dialog.FileName, Missing.Value, Missing.Value, Missing.Value, password);
            }
        }

        /// <summary>
        /// Draws the active workbook's sheet tabs and the used part of its active sheet. The grid is
        /// filled in place, so a redraw of the same sheet keeps its current cell and scroll position;
        /// another sheet is drawn from A1.
        /// </summary>
        void ShowSheet()
        {
            App.Changed = false;
            Workbook book = App.Active;
            Text = book == null ? "ExcelStandIn" : Convert.ToString(book.Window.Caption) + " - ExcelStandIn";
            Status.Items[0].Text = App.StatusBar is string s ? s : "就绪";
            SheetTabs.Items.Clear();
            if (book == null)
            {
                Grid.ColumnCount = 0;
                return;
            }
            foreach (Worksheet sheet in book.All.Where(x => x.Visible == Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible))
            {
                ToolStripButton tab = new ToolStripButton(sheet.Name) { Checked = sheet == book.ActiveSheet };
                tab.Click += (x, e) => Try(() => sheet.Select());
                SheetTabs.Items.Add(tab);
            }
            if (book.ActiveSheet != ShownSheet) Grid.ColumnCount = 0;
            ShownSheet = book.ActiveSheet;
            Range used = (Range)book.ActiveSheet.UsedRange;
            int rows = Math.Min(used.R2, 500) + 5, columns = Math.Min(used.C2, 60) + 3;
            Grid.ColumnCount = columns;
            Grid.RowCount = rows;
            for (int c = 1; c <= columns; c++)
                Grid.Columns[c - 1].HeaderText = book.ActiveSheet.Ws.Column(c).ColumnLetter();
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= columns; c++) Grid[c - 1, r - 1].Value = Convert.ToString(Range.ValueOf(book.ActiveSheet.Ws.Cell(r, c)));
                Grid.Rows[r - 1].HeaderCell.Value = r.ToString();
            }
        }

        Range CellAt(int row, int column) => new Range(App.Active.ActiveSheet, row + 1, column + 1, row + 1, column + 1);

        void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            bool cancel = false;
            Try(() => cancel = App.DoubleClick(CellAt(e.RowIndex, e.ColumnIndex)));
            if (cancel) return;
            Editing = true;
            Grid.BeginEdit(true);
            Editing = false;
        }

        void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string text = Convert.ToString(Grid[e.ColumnIndex, e.RowIndex].Value);
            double number;
            BeginInvoke((Action)(() => Try(() => CellAt(e.RowIndex, e.ColumnIndex).Value = double.TryParse(text, out number) ? (object)number : text == "" ? null : text)));
        }

        [STAThread]
        static void Main(string[] args)
        {
            Application app = new Application();
            foreach (string file in args) app.Workbooks.Open(System.IO.Path.GetFullPath(file));
            if (app.Books.Count == 0) app.Workbooks.Add();
            System.Windows.Forms.Application.Run(new HostWindow(app));
        }
    }
}
