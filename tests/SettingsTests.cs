using System.Windows.Forms;
using ClosedXML.Excel;
using ExcelStandIn;
using Xunit;

namespace ExcelMailer.Tests
{
    // The settings form.
    public class SettingsTests
    {
        static EsetForm Open(Host host)
        {
            host.Click("Button9");
            return Host.Form<EsetForm>();
        }

        static void Type(EsetForm form, string old, string password, string again)
        {
            Host.Find<TextBox>(form, "TextBox1").Text = old;
            Host.Find<TextBox>(form, "TextBox2").Text = password;
            Host.Find<TextBox>(form, "TextBox3").Text = again;
        }

        [Fact]
        public void DataFolderIsMadeUnderTheChosenFolder()
        {
            using (Host host = new Host())
            {
                EsetForm form = Open(host);
                host.Answer(host.Dir + "/文件夹");
                Host.Click(form, "BrowBnt");
                string dataDir = host.Dir + "/文件夹\\数据文件\\";
                Assert.Equal(dataDir, BaseCode.GetRegValue("DataDir"));
                Assert.Equal(dataDir, Host.Find<TextBox>(form, "DirTb").Text);
                Assert.True(System.IO.Directory.Exists(dataDir + "邮件方案"));
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void SentCountIsReset()
        {
            using (Host host = new Host())
            {
                BaseCode.SetRegValue("SendedMailCount", "12");
                EsetForm form = Open(host);
                Assert.Equal("您已经使用本工具成功发送邮件12封！", Host.Find<TextBox>(form, "NumTb").Text);
                Assert.Equal(host.DataDir, Host.Find<TextBox>(form, "DirTb").Text);
                Host.Click(form, "NumBnt");
                Assert.Equal("0", BaseCode.GetRegValue("SendedMailCount"));
                Assert.Equal("您已经使用本工具成功发送邮件0封！", Host.Find<TextBox>(form, "NumTb").Text);
            }
        }

        [Fact]
        public void ToolPasswordIsSetThenChangedOnlyWithTheOldOneThenCleared()
        {
            using (Host host = new Host())
            {
                EsetForm form = Open(host);
                Assert.False(Host.Find<TextBox>(form, "TextBox1").Enabled);
                Type(form, "", "abc", "abd");
                Host.Click(form, "Button1");
                Type(form, "", "abc", "abc");
                Host.Click(form, "Button1");
                Assert.Equal(RegCode.StrToMD5Str("abc", 32), BaseCode.GetRegValue("ToolsPassWord"));

                form = Open(host);
                Type(form, "xyz", "def", "def");
                Host.Click(form, "Button1");
                Type(form, "abc", "def", "def");
                Host.Click(form, "Button1");
                Assert.Equal(RegCode.StrToMD5Str("def", 32), BaseCode.GetRegValue("ToolsPassWord"));

                form = Open(host);
                Type(form, "abc", "", "");
                Host.Click(form, "Button2");
                Assert.Equal(RegCode.StrToMD5Str("def", 32), BaseCode.GetRegValue("ToolsPassWord"));
                Type(form, "def", "", "");
                Host.Click(form, "Button2");
                Assert.Equal("", BaseCode.GetRegValue("ToolsPassWord"));
                Assert.Equal(new[] { "两次输入的新密码不一致,请重新输入!", "原密码不正确,请重新输入!", "原密码不正确,请重新输入!" }, host.Messages);
            }
        }

        [Fact]
        public void EngineChoiceIsStoredAndHidesOrShowsTheOpenSchemesServerSheet()
        {
            using (Host host = new Host())
            {
                SchemeTests.NewScheme(host, "方案");
                IXLWorksheet server = ((Workbook)BaseCode.Fwk).Data.Worksheet("邮件服务器配置");
                EsetForm form = Open(host);
                Assert.True(Host.Find<RadioButton>(form, "RadioButton1").Checked);
                Host.Find<RadioButton>(form, "RadioButton2").Checked = true;
                Assert.Equal("2", BaseCode.GetRegValue("SenderName"));
                Assert.Equal(XLWorksheetVisibility.VeryHidden, server.Visibility);
                Host.Find<RadioButton>(form, "RadioButton1").Checked = true;
                Assert.Equal("1", BaseCode.GetRegValue("SenderName"));
                Assert.Equal(XLWorksheetVisibility.Visible, server.Visibility);
            }
        }
    }
}
