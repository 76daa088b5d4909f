using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using ExcelStandIn;
using Xunit;

namespace ExcelMailer.Tests
{
    // J3 and J4: making a mail scheme, and managing the schemes in the data folder.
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
    }
}
