using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using ExcelStandIn;
using Xunit;

namespace ExcelMailer.Tests
{
    // Data merge, in its three modes.
    public class MergeTests
    {
        // Two workbooks with a header row, and a CSV file beside them.
        static string Sources(Host host)
        {
            string dir = host.Dir + "/数据";
            Host.MakeBook(dir + "/w1.xlsx", "数据", Host.Rows(new object[] { "姓名", "分数" }, new object[] { "张三", 1 }, new object[] { "李四", 2 }), "其他", Host.Rows(new object[] { "姓名", "分数" }, new object[] { "王五", 3 }));
            Host.MakeBook(dir + "/w2.xlsx", "数据", Host.Rows(new object[] { "姓名", "分数" }, new object[] { "赵六", 4 }));
            File.WriteAllText(dir + "/c.csv", "姓名,分数\n钱七,5\n");
            return dir;
        }

        static PDataMerge Open(Host host, string dir)
        {
            host.Click("Button4");
            PDataMerge form = Host.Form<PDataMerge>();
            host.Answer(dir);
            Host.Click(form, "Button5");
            Host.Find<ComboBox>(form, "ComboBox3").SelectedIndex = 1;
            return form;
        }

        static string[] Rows(IXLWorksheet sheet) => sheet.RangeUsed().Rows().Select(r => string.Join("|", r.Cells().Select(c => c.GetString()))).ToArray();

        [Fact]
        public void WorkbooksMergeIntoOneSheetWithTheirSourceThenByIndexFromTheBack()
        {
            using (Host host = new Host())
            {
                string dir = Sources(host);
                PDataMerge form = Open(host, dir);
                ListBox sources = Host.Find<ListBox>(form, "ListBox1");
                Assert.Equal(new[] { "w1.xlsx", "w2.xlsx" }, sources.Items.Cast<string>().Select(Path.GetFileName).OrderBy(n => n));
                // A sheet name no workbook has merges nothing, and the new result keeps one sheet.
                Host.Find<RadioButton>(form, "RadioButton5").Checked = true;
                Host.Find<RadioButton>(form, "RadioButton7").Checked = true;
                Host.Find<TextBox>(form, "TextBox2").Text = "无此表";
                Host.Click(form, "Button1");
                Host.Click(form, "Button6");
                Assert.Single(host.Active.Data.Worksheets);
                Host.Find<RadioButton>(form, "RadioButton4").Checked = true;
                Host.Find<CheckBox>(form, "CheckBox1").Checked = true;
                Assert.Equal(3, sources.Items.Count);
                Host.Find<CheckBox>(form, "CheckBox3").Checked = true;
                Host.Click(form, "Button1");
                Host.Click(form, "Button6");
                Assert.Equal(dir + "\\合并结果\\合并结果.xlsx", host.Active.FullName);
                Assert.Equal(new[] { "合并结果" }, host.Active.Data.Worksheets.Select(w => w.Name));
                string[] rows = Rows(host.Active.Data.Worksheet("合并结果"));
                Assert.Equal("数据来源|姓名|分数", rows[0]);
                Assert.Equal(new[] { "[c.csv][c]|钱七|5", "[w1.xlsx][其他]|王五|3", "[w1.xlsx][数据]|张三|1", "[w1.xlsx][数据]|李四|2", "[w2.xlsx][数据]|赵六|4" }, rows.Skip(1).OrderBy(r => r));
                Assert.True(File.Exists(dir + "/合并结果/合并结果.xlsx"));

                Host.Find<RadioButton>(form, "RadioButton5").Checked = true;
                Host.Find<ComboBox>(form, "ComboBox1").SelectedIndex = 1;
                Host.Find<CheckBox>(form, "CheckBox3").Checked = false;
                Host.Find<CheckBox>(form, "CheckBox1").Checked = false;
                Host.Click(form, "Button1");
                Host.Click(form, "Button6");
                rows = Rows(host.Active.Data.Worksheet("合并结果"));
                Assert.Equal(new[] { "姓名|分数", "王五|3", "赵六|4" }, rows.OrderBy(r => r == "姓名|分数" ? "" : r));
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void WorkbooksMergeIntoOneSheetEachWithALogOfMissingSheets()
        {
            using (Host host = new Host())
            {
                string dir = Sources(host);
                PDataMerge form = Open(host, dir);
                Host.Find<RadioButton>(form, "RadioButton1").Checked = true;
                Host.Find<CheckBox>(form, "CheckBox3").Checked = true;
                Host.Click(form, "Button1");
                Host.Click(form, "Button6");
                IXLWorkbook result = host.Active.Data;
                Assert.Equal(new[] { "合并记录", "数据", "数据(1)", "其他" }.OrderBy(n => n), result.Worksheets.Select(w => w.Name).OrderBy(n => n));
                Assert.Equal(new[] { "姓名|分数", "赵六|4" }, Rows(result.Worksheets.Single(w => Rows(w).Contains("赵六|4"))));
                Assert.Equal(4, Rows(result.Worksheet("合并记录")).Length);
                Assert.All(Rows(result.Worksheet("合并记录")).Skip(1), r => Assert.EndsWith("|合并成功", r));

                Host.Find<RadioButton>(form, "RadioButton5").Checked = true;
                Host.Find<RadioButton>(form, "RadioButton7").Checked = true;
                Host.Find<TextBox>(form, "TextBox2").Text = "其他";
                Host.Click(form, "Button1");
                Host.Click(form, "Button6");
                string[] log = Rows(host.Active.Data.Worksheet("合并记录"));
                Assert.Contains(dir + "\\|w2.xlsx|||指定工作表不存在", log);
                Assert.Contains(dir + "\\|w1.xlsx|其他|其他(1)|合并成功", log);
            }
        }

        [Fact]
        public void SheetsOfTheActiveWorkbookMergeIntoOneSheet()
        {
            using (Host host = new Host(false))
            {
                host.App.Workbooks.Open(Host.MakeBook(host.Dir + "/表.xlsx", "一", Host.Rows(new object[] { "值" }, new object[] { 1 }, new object[] { 2 }, new object[] { 9 }), "二", Host.Rows(new object[] { "值" }, new object[] { 3 }), "三", Host.Rows(new object[] { "值" })));
                PDataMerge form = Open(host, host.Dir);
                Host.Find<RadioButton>(form, "RadioButton3").Checked = true;
                Host.Find<ComboBox>(form, "ComboBox3").SelectedIndex = 1;
                // The data's last row: row 3, so the 9 below it stays out.
                Host.Find<ComboBox>(form, "ComboBox4").SelectedIndex = 1;
                Assert.Equal(new[] { "一", "二", "三" }, Host.Find<ListBox>(form, "ListBox1").Items.Cast<string>());
                Host.Click(form, "Button1");
                Host.Click(form, "Button6");
                IXLWorksheet merged = host.Active.Data.Worksheet(1);
                Assert.Equal("合并结果", merged.Name);
                // 三 holds only its header, which the result already has.
                Assert.Equal(new[] { "值", "1", "2", "3" }, Rows(merged));
            }
        }
    }
}
