// What the job tests share: the Excel stand-in's host window with the add-in loaded as Excel loads
// it, the settings and data folder each test starts from, and the answers a user would give to the
// message boxes and file dialogs on a test's path.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using ExcelStandIn;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExcelMailer.Tests
{
    public sealed class Host : IDisposable
    {
        public readonly ExcelStandIn.Application App = new ExcelStandIn.Application();
        public readonly HostWindow Window;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "em" + Guid.NewGuid().ToString("N"));
        // The text of every message box answered, in order.
        public readonly List<string> Messages = new List<string>();
        readonly Queue<object> Answers = new Queue<object>();
        readonly HashSet<Form> Answered = new HashSet<Form>();
        readonly System.Windows.Forms.Timer Answerer = new System.Windows.Forms.Timer { Interval = 50 };

        /// <summary>
        /// Settings start empty but for DataDir, a "数据文件" folder as the settings form makes it.
        /// </summary>
        public Host(bool workbook = true)
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\ExcelMailer", false);
            Directory.CreateDirectory(DataDir);
            BaseCode.SetRegValue("DataDir", DataDir);
            if (workbook) App.Workbooks.Add();
            Answerer.Tick += Answer;
            Answerer.Start();
            // At the top left of the screen: Mono would place each new window further down and right,
            // until the grid's cells lie off the screen.
            Window = new HostWindow(App) { StartPosition = FormStartPosition.Manual, Location = Point.Empty };
            Window.Show();
        }

        public string DataDir => Dir + "\\数据文件\\";
        public string Schemes => DataDir + "邮件方案\\";

        /// <summary>
        /// Queues what the user answers next: a DialogResult for a message box, a path for a file or
        /// folder dialog.
        /// A message box with nothing queued is answered OK.
        /// </summary>
        public void Answer(params object[] answers)
        {
            foreach (object a in answers) Answers.Enqueue(a);
        }

        void Answer(object sender, EventArgs e)
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
            {
                if (Answered.Contains(form)) continue;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Answered.Add(form);
                    Messages.Add((string)Field(form, "msgbox_text"));
                    form.DialogResult = Answers.Count > 0 && Answers.Peek() is DialogResult ? (DialogResult)Answers.Dequeue() : DialogResult.OK;
                }
                else if (Field(form, "owner") is CommonDialog dialog && Answers.Count > 0 && Answers.Peek() is string)
                {
                    Answered.Add(form);
                    if (dialog is FileDialog)
                    {
                        ((ComboBox)Field(dialog, "fileNameComboBox", typeof(FileDialog))).Text = (string)Answers.Dequeue();
                        ((Button)Field(dialog, "openSaveButton", typeof(FileDialog))).PerformClick();
                    }
                    else
                    {
                        typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, Answers.Dequeue());
                        form.DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        static object Field(object o, string name, Type type = null)
        {
            FieldInfo field = (type ?? o.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return field?.GetValue(o);
        }

        /// <summary>
        /// Runs the message loop until the condition holds, as a user waiting for a timer would.
        /// </summary>
        public void Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!until() && DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(until());
        }

        public void Click(string ribbonId) => Window.ClickControl(ribbonId);

        DataGridView Grid => Window.Controls.OfType<DataGridView>().Single();

        /// <summary>
        /// Clicks the sheet's tab, goes to the cell as the arrow keys would, which scrolls it into view,
        /// and double-clicks it on the grid with the mouse.
        /// </summary>
        public void DoubleClick(dynamic sheet, string address)
        {
            string name = sheet.Name;
            ToolStripItem tab = null;
            Pump(() => (tab = Window.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).FirstOrDefault(t => t.Text == name)) != null);
            tab.PerformClick();
            dynamic target = sheet.Range[address];
            int row = target.Row - 1, column = target.Column - 1;
            Grid.CurrentCell = Grid[column, row];
            ClickCell(column, row, "--repeat 2 --delay 80 ");
        }

        /// <summary>
        /// Types the text into the cell being edited, then clicks the cell below, which ends the edit.
        /// Enter would not: the tests' message loop (DoEvents) does not pre-process keys under Mono.
        /// </summary>
        public void Type(string text)
        {
            Xdotool("type " + text);
            ClickCell(Grid.CurrentCellAddress.X, Grid.CurrentCellAddress.Y + 1, "");
        }

        void ClickCell(int column, int row, string options)
        {
            Rectangle cell = Grid.GetCellDisplayRectangle(column, row, false);
            Point at = Grid.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
            Xdotool("mousemove " + at.X + " " + at.Y + " click " + options + "1");
        }

        // The mouse and keyboard act in the test's own display; the events are pumped for a second
        // at least, so that what the host queues after them has run too.
        void Xdotool(string arguments)
        {
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false });
            DateTime end = DateTime.Now.AddSeconds(1);
            Pump(() => xdotool.HasExited && DateTime.Now > end);
        }

        // The last open form of that type: the one the ribbon has just shown.
        public static T Form<T>() where T : Form => System.Windows.Forms.Application.OpenForms.OfType<T>().Last();

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        public static void Click(Control parent, string button) => Find<Button>(parent, button).PerformClick();

        public Workbook Active => (Workbook)App.ActiveWorkbook;

        /// <summary>
        /// Writes an xlsx file with ClosedXML: each sheet a name and its rows from A1.
        /// </summary>
        public static string MakeBook(string path, params object[] sheetsAndRows)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (XLWorkbook wb = new XLWorkbook())
            {
                for (int i = 0; i < sheetsAndRows.Length; i += 2)
                {
                    IXLWorksheet ws = wb.AddWorksheet((string)sheetsAndRows[i]);
                    object[][] rows = (object[][])sheetsAndRows[i + 1];
                    for (int r = 0; r < rows.Length; r++)
                        for (int c = 0; c < rows[r].Length; c++)
                            ws.Cell(r + 1, c + 1).Value = XLCellValue.FromObject(rows[r][c]);
                }
                wb.SaveAs(path);
            }
            return path;
        }

        public static object[][] Rows(params object[][] rows) => rows;

        public void Dispose()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f != Window).ToArray()) form.Dispose();
            Window.Close();
            Window.Dispose();
            Answerer.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
