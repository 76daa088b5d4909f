using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using ExcelStandIn;
using Xunit;

namespace ExcelMailer.Tests
{
    // The workbook tools.
    public class ToolTests
    {
        static bool OpensWith(Host host, string file, string password)
        {
            try
            {
                ((Workbook)host.App.Workbooks.Open(file, null, null, null, password)).Close(false);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        [Fact]
        public void BatchPasswordFixedCopiesUnderTheSubfolder()
        {
            using (Host host = new Host())
            {
                Host.MakeBook(host.Dir + "/文档/a.xlsx", "表", Host.Rows(new object[] { "x" }));
                Host.MakeBook(host.Dir + "/文档/b.xlsm", "表", Host.Rows(new object[] { "y" }));
                host.Click("Button7");
                PAddPassword form = Host.Form<PAddPassword>();
                host.Answer(host.Dir + "/文档");
                Host.Click(form, "Button5");
                Host.Find<TextBox>(form, "TextBox1").Text = "固定pw";
                Host.Click(form, "Button1");
                Assert.Equal(new[] { "所有文档都已经加密！" }, host.Messages);
                foreach (string name in new[] { "a.xlsx", "b.xlsm" })
                {
                    string copy = host.Dir + "/文档/加密工作簿/" + name;
                    Assert.False(OpensWith(host, copy, ""));
                    Assert.True(OpensWith(host, copy, "固定pw"));
                    Assert.True(OpensWith(host, host.Dir + "/文档/" + name, ""));
                }
            }
        }

        [Fact]
        public void BatchPasswordFromACellWholeLeftOrRightInPlace()
        {
            using (Host host = new Host())
            {
                host.Click("Button7");
                PAddPassword form = Host.Form<PAddPassword>();
                Host.Find<RadioButton>(form, "RadioButton2").Checked = true;
                Host.Find<CheckBox>(form, "CheckBox1").Checked = true;
                Host.Find<ComboBox>(form, "ComboBox2").SelectedIndex = 1;
                Host.Find<ComboBox>(form, "ComboBox3").SelectedIndex = 1;
                foreach (var run in new[] { new { Length = 0, Direction = 0, Password = "abc123" }, new { Length = 3, Direction = 0, Password = "abc" }, new { Length = 3, Direction = 1, Password = "123" } })
                {
                    string file = Host.MakeBook(host.Dir + "/" + run.Password + "/a.xlsx", "表", Host.Rows(new object[] { "", "" }, new object[] { "", "abc123" }));
                    host.Answer(host.Dir + "/" + run.Password);
                    Host.Click(form, "Button5");
                    Host.Find<ComboBox>(form, "ComboBox4").SelectedIndex = run.Direction;
                    Host.Find<ComboBox>(form, "ComboBox5").SelectedIndex = run.Length;
                    Host.Click(form, "Button1");
                    Assert.False(OpensWith(host, file, ""));
                    Assert.True(OpensWith(host, file, run.Password));
                    Assert.False(Directory.Exists(host.Dir + "/" + run.Password + "/加密工作簿"));
                }
            }
        }

        [Fact]
        public void FormatConversionSavesEveryWorkbookUnderTheResultFolder()
        {
            using (Host host = new Host(false))
            {
                Host.MakeBook(host.Dir + "/文档/a.xlsx", "表", Host.Rows(new object[] { 1 }));
                Host.MakeBook(host.Dir + "/文档/b.xlsm", "表", Host.Rows(new object[] { 2 }));
                File.WriteAllText(host.Dir + "/文档/c.csv", "3");
                host.Click("Button5");
                PConvertFormat form = Host.Form<PConvertFormat>();
                host.Answer(host.Dir + "/文档");
                Host.Click(form, "Button3");
                Host.Find<RadioButton>(form, "RadioButton4").Checked = true;
                Host.Click(form, "Button1");
                Assert.Equal(new[] { "所有文档都已转换成指定格式！" }, host.Messages);
                Assert.Equal(new[] { "a.xlsb", "b.xlsb" }, Directory.GetFiles(host.Dir + "/文档/转换结果").Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(2, new XLWorkbook(host.Dir + "/文档/b.xlsm").Worksheet(1).Cell("A1").GetDouble());
                Assert.Equal(0, host.App.Workbooks.Count);
            }
        }

        [Fact]
        public void FreezePanesOnTheTickedSheetsThenUnfreeze()
        {
            using (Host host = new Host(false))
            {
                host.App.Workbooks.Open(Host.MakeBook(host.Dir + "/a.xlsx", "一", Host.Rows(), "二", Host.Rows(), "三", Host.Rows()));
                host.Click("Button6");
                TSplitWindows form = Host.Form<TSplitWindows>();
                CheckedListBox sheets = Host.Find<CheckedListBox>(form, "CheckedListBox1");
                Assert.Equal(3, sheets.CheckedItems.Count);
                sheets.SetItemChecked(2, false);
                Host.Find<ComboBox>(form, "ComboBox1").SelectedIndex = 2;
                Host.Find<ComboBox>(form, "ComboBox2").SelectedIndex = 3;
                Host.Click(form, "Button1");
                IXLWorkbook book = host.Active.Data;
                Assert.Equal(new[] { 2, 2, 0 }, book.Worksheets.Select(w => w.SheetView.SplitRow));
                Assert.Equal(new[] { 3, 3, 0 }, book.Worksheets.Select(w => w.SheetView.SplitColumn));

                Host.Find<RadioButton>(form, "RadioButton2").Checked = true;
                Assert.Equal(new[] { "三" }, sheets.CheckedItems.Cast<object>().Select(o => o.ToString()));
                Host.Find<RadioButton>(form, "RadioButton3").Checked = true;
                Assert.Empty(sheets.CheckedItems);
                Host.Find<RadioButton>(form, "RadioButton1").Checked = true;
                Host.Click(form, "Button3");
                Assert.All(book.Worksheets, w => Assert.Equal(0, w.SheetView.SplitRow + w.SheetView.SplitColumn));

                // 0 rows and 0 columns unfreezes every ticked sheet, not only the first.
                Host.Click(form, "Button1");
                Host.Find<ComboBox>(form, "ComboBox1").SelectedIndex = 0;
                Host.Find<ComboBox>(form, "ComboBox2").SelectedIndex = 0;
                Host.Click(form, "Button1");
                Assert.All(book.Worksheets, w => Assert.Equal(0, w.SheetView.SplitRow + w.SheetView.SplitColumn));
            }
        }
    }
}
