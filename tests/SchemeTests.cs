using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using ExcelStandIn;
using Xunit;

namespace ExcelMailer.Tests
{
    // Making a mail scheme, and managing the schemes in the data folder.
    public class SchemeTests
    {
        // 新建方案 with a name typed into the form, as the ribbon starts it.
        internal static void NewScheme(Host host, string name)
        {
            host.Click("Button1");
            ENewFaForm form = Host.Form<ENewFaForm>();
            Host.Find<TextBox>(form, "TextBox1").Text = name;
            Host.Click(form, "Button1");
        }

        [Fact]
        public void NewSchemeIsSavedWithThePasswordAndBecomesTheOpenScheme()
        {
            using (Host host = new Host())
            {
                NewScheme(host, "方案A");
                string file = host.Schemes + "方案A.emr";
                Assert.True(File.Exists(file));
                Workbook scheme = (Workbook)BaseCode.Fwk;
                Assert.Equal("方案A.emr", scheme.Name);
                Assert.Equal("方案A   -   ExcelMailer", host.App.Windows["方案A.emr"].Caption);
                IXLWorksheet server = scheme.Data.Worksheet("邮件服务器配置"), list = scheme.Data.Worksheet("邮件发送列表");
                Assert.Equal(new[] { "SMTP服务器地址", "服务器端口号", "发件人姓名", "发件人信箱地址", "信箱用户名", "信箱密码", "发送时间间隔[秒]", "连续发送量", "服务器连接测试结果" }, server.Row(2).CellsUsed().Select(c => c.GetString()));
                Assert.Equal(22, list.Row(2).CellsUsed().Count());
                Assert.Equal("收件地址", list.Cell("G2").GetString());
                Assert.Equal("发送结果", list.Cell("V2").GetString());
                Assert.Equal(XLAllowedValues.Custom, list.Cell("G3").GetDataValidation().AllowedValues);
                Assert.Equal(XLAllowedValues.WholeNumber, server.Cell("B50").GetDataValidation().AllowedValues);
                Assert.Equal(1, list.Column("M").OutlineLevel);
                Assert.Equal(0, list.Column("L").OutlineLevel);
                Assert.Throws<System.UnauthorizedAccessException>(() => host.App.Workbooks.Open(file));
                host.App.Workbooks.Open(file, null, null, null, "ExcelMailer");
            }
        }

        [Fact]
        public void NewSchemeWithATakenNameOnlyWarnsAndABlankNameDoesNothing()
        {
            using (Host host = new Host())
            {
                Directory.CreateDirectory(host.Schemes);
                File.WriteAllText(host.Schemes + "旧方案.emr", "");
                NewScheme(host, "旧方案");
                Assert.True(Host.Find<Label>(Host.Form<ENewFaForm>(), "Label2").Visible);
                NewScheme(host, "  ");
                Assert.Equal(1, host.App.Workbooks.Count);
                Assert.Null(BaseCode.Fwk);
                Assert.Equal(new[] { "旧方案.emr" }, Directory.GetFiles(host.Schemes).Select(Path.GetFileName));
                Assert.Empty(host.Messages);
            }
        }

        // A scheme file as 新建方案 leaves it: a password-protected workbook with the server sheet.
        internal static string MakeScheme(Host host, string name)
        {
            Workbook book = (Workbook)host.App.Workbooks.Add();
            book.Data.Worksheet(1).Name = "邮件服务器配置";
            book.Data.AddWorksheet("邮件发送列表");
            Directory.CreateDirectory(host.Schemes);
            book.SaveAs(host.Schemes + name + ".emr", 51, "ExcelMailer");
            book.Close();
            return host.Schemes + name + ".emr";
        }

        static ListViewItem Select(ListView list, string name)
        {
            foreach (ListViewItem item in list.Items) item.Selected = item.Text == name;
            return list.SelectedItems[0];
        }

        static void Raise(ListView list, string handler, System.EventArgs e)
        {
            typeof(ListView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { e });
        }

        [Fact]
        public void ManagerListsCopiesRenamesSortsAndDeletesSchemes()
        {
            using (Host host = new Host())
            {
                MakeScheme(host, "甲");
                MakeScheme(host, "乙");
                host.Click("Button2");
                EManager manager = Host.Form<EManager>();
                ListView list = Host.Find<ListView>(manager, "ListView1");
                Assert.Equal(new[] { "乙", "甲" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                Assert.Equal(System.DateTime.Today.ToString("yyyy年MM月dd日"), list.Items[0].SubItems[1].Text);

                Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
                Select(list, "甲");
                Host.Click(manager, "Button3");
                Assert.True(File.Exists(host.Schemes + "甲 - 副本.emr"));

                ListViewItem copy = Select(list, "甲 - 副本");
                Assert.Equal(3, copy.SubItems.Count);
                Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(copy.Index, " "));
                Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(copy.Index, "乙"));
                Assert.True(File.Exists(host.Schemes + "甲 - 副本.emr"));
                Select(list, "甲");
                Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(copy.Index, "丙?"));
                Assert.False(File.Exists(host.Schemes + "甲 - 副本.emr"));
                Assert.True(File.Exists(host.Schemes + "丙.emr"));
                Assert.Equal("丙", copy.Text);

                Raise(list, "OnColumnClick", new ColumnClickEventArgs(0));
                string[] descending = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                Raise(list, "OnColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(descending.Reverse(), list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(descending.OrderByDescending(t => t, System.StringComparer.CurrentCultureIgnoreCase), descending);

                foreach (ListViewItem item in list.Items) item.Selected = item.Index > 0;
                host.Answer(DialogResult.Yes);
                Host.Click(manager, "Button4");
                Assert.Equal(new[] { descending[2] }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new[] { descending[2] + ".emr" }, Directory.GetFiles(host.Schemes).Select(Path.GetFileName));
                Assert.Equal(new[] { "确定要删除选中的邮件方案？" }, host.Messages);
            }
        }

        [Fact]
        public void ManagerOpensASchemeWithTheServerSheetVeryHiddenForOutlook()
        {
            using (Host host = new Host())
            {
                MakeScheme(host, "甲");
                BaseCode.SetRegValue("SenderName", "2");
                host.Click("Button2");
                EManager manager = Host.Form<EManager>();
                Select(Host.Find<ListView>(manager, "ListView1"), "甲");
                Host.Click(manager, "Button2");
                Workbook scheme = (Workbook)BaseCode.Fwk;
                Assert.Equal("甲.emr", scheme.Name);
                Assert.Equal("甲   -   ExcelMailer", scheme.Window.Caption);
                Assert.Equal(XLWorksheetVisibility.VeryHidden, scheme.Data.Worksheet("邮件服务器配置").Visibility);
                Assert.True(manager.IsDisposed);
            }
        }

        [Fact]
        public void ManagerWithAToolPasswordShowsTheListOnlyForTheRightOne()
        {
            using (Host host = new Host())
            {
                BaseCode.SetRegValue("ToolsPassWord", RegCode.StrToMD5Str("密码1", 32));
                host.Click("Button2");
                EManager manager = Host.Form<EManager>();
                Assert.False(Host.Find<GroupBox>(manager, "GroupBox1").Visible);
                Host.Find<TextBox>(manager, "TextBox1").Text = "密码2";
                Host.Click(manager, "Button7");
                Assert.False(Host.Find<GroupBox>(manager, "GroupBox1").Visible);
                Host.Find<TextBox>(manager, "TextBox1").Text = "密码1";
                Host.Click(manager, "Button7");
                Assert.True(Host.Find<GroupBox>(manager, "GroupBox1").Visible);
                Assert.Equal(new[] { "密码错误,请重新输入!" }, host.Messages);
            }
        }
    }
}
