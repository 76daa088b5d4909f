using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ExcelMailer.Tests
{
    // The rules the jobs rest on: BaseCode's helpers, RegCode, ListViewSorter, MysqlDB and MailSend.
    public class RuleTests
    {
        [Fact]
        public void FCharClearDropsWhatAFileNameCannotHold()
        {
            Assert.Equal("方案 A.b", BaseCode.FCharClear("方\\案/ :A*?.\"<b>|"));
            Assert.Equal("", BaseCode.FCharClear(null));
        }

        [Fact]
        public void FindArrGivesTheOneBasedPositionOrZero()
        {
            string[] headers = { "关键字", "发送邮件", "要求已读回执", "保存已发邮件到本地", "邮件正文格式", "邮件优先级", "收件地址" };
            Assert.Equal(1, BaseCode.FindArr(headers, "关键字"));
            Assert.Equal(7, BaseCode.FindArr(headers, "收件地址"));
            Assert.Equal(0, BaseCode.FindArr(headers, "抄送地址"));
        }

        [Fact]
        public void CheckDataDirMakesTheSchemeFolderOrAsksForTheDataFolder()
        {
            using (Host host = new Host())
            {
                Assert.True(BaseCode.CheckDataDir());
                Assert.True(Directory.Exists(host.Schemes));
                BaseCode.SetRegValue("DataDir", host.Dir + "/没有\\");
                Assert.False(BaseCode.CheckDataDir());
                BaseCode.SetRegValue("DataDir", "");
                Assert.False(BaseCode.CheckDataDir());
                Assert.Equal(2, host.Messages.Count(m => m.Contains("[工具设置]")));
            }
        }

        [Fact]
        public void StrToMD5StrAndStrEncodeGiveTheKnownCodes()
        {
            Assert.Equal("E10ADC3949BA59ABBE56E057F20F883E", RegCode.StrToMD5Str("123456", 32));
            Assert.Equal("49BA59ABBE56E057", RegCode.StrToMD5Str("123456", 16));
            Assert.Equal("E10ADC3949BA59ABBE56E057F20F883E", RegCode.StrToMD5Str("123456", 8));
            // Every character lands on a free place of the cipher table, so none repeats.
            Assert.Equal("0QWYFM4CNUBP2X9ZD8VOSA6HIK3E71LJ", RegCode.StrEncode("E10ADC3949BA59ABBE56E057F20F883E"));
            Assert.Equal("27", RegCode.StrEncode("AA"));
        }

        [Fact]
        public void PasswordsDecodeWithTheirKeyAndEveryFailureHasItsText()
        {
            string code = RegCode.EncodingPassword("邮箱密码", "ExcelMailer");
            Assert.Equal("邮箱密码", RegCode.DecodingPassword(code, "ExcelMailer"));
            Assert.Equal("Err:解密时异常错误", RegCode.DecodingPassword("", "ExcelMailer"));
            Assert.Equal("Err:Base64 非法", RegCode.DecodingPassword("不是*Base64", "ExcelMailer"));
            Assert.Equal("Err:解密失败（密钥/填充错误）", RegCode.DecodingPassword(code, "另一个"));
        }

        [Fact]
        public void WithoutAMachineCodeTheLicenceCheckRefuses()
        {
            BaseCode.SetRegValue("PassCode", new string('A', 32));
            RegCode.Check check = RegCode.CheckRight();
            Assert.False(check.Right);
            Assert.Equal("错码", check.Msg);
        }

        [Fact]
        public void ListViewSorterOrdersBothWaysByTheColumn()
        {
            ListViewItem[] items = { new ListViewItem(new[] { "b", "2" }), new ListViewItem(new[] { "a", "3" }), new ListViewItem(new[] { "C", "1" }) };
            ListViewItem[] sorted = (ListViewItem[])items.Clone();
            System.Array.Sort(sorted, new ListViewSorter(0, false));
            Assert.Equal(new[] { "a", "b", "C" }, sorted.Select(i => i.Text));
            System.Array.Sort(sorted, new ListViewSorter(1));
            Assert.Equal(new[] { "a", "b", "C" }, sorted.Select(i => i.Text));
        }

        [Fact]
        public void GetUserDataForAnUnknownCodeIsEmpty()
        {
            MysqlDB.RegData data = MysqlDB.GetUserData("未知的机器码'");
            Assert.Equal("", data.computerInfo);
            Assert.Equal("", data.licenseCode);
        }

        [Fact]
        public void SendMailDeliversToEveryListWithTheAttachment()
        {
            using (SmtpListener smtp = new SmtpListener())
            {
                string dir = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N")) + "/";
                Directory.CreateDirectory(dir);
                File.WriteAllText(dir + "note.txt", "attached");
                string result = MailSend.SendMail("me@x.com", "我", "张三<a@x.com>;b@x.com", "c@x.com", "d@x.com", 1, false, false, dir, "Subject", true, "<p>body</p>", new[] { "", "note.txt" }, "127.0.0.1", smtp.Port, true, "me", "[PASSWORD]", "", "", false, "邮件");
                Assert.Equal("发送成功", result);
                SmtpListener.Mail mail = smtp.Mails.Single();
                Assert.Equal(new[] { "<a@x.com>", "<b@x.com>", "<c@x.com>", "<d@x.com>" }, mail.To);
                Assert.Contains("Subject: Subject", mail.Data);
                Assert.Contains("X-Priority: 1", mail.Data);
                Assert.Contains("text/html", mail.Data);
                Assert.Contains("name=note.txt", mail.Data);
                Assert.DoesNotContain("d@x.com", mail.Data);
            }
        }

        [Fact]
        public void SendMailGivesTheErrorTextWhenNothingListens()
        {
            int port;
            using (SmtpListener closed = new SmtpListener()) port = closed.Port;
            string result = MailSend.SendMail("me@x.com", "", "a@x.com", "", "", 2, false, false, "", "s", false, "b", new string[10], "127.0.0.1", port, false, "", "", "", "", false, "邮件");
            Assert.NotEqual("发送成功", result);
            Assert.False(string.IsNullOrEmpty(result));
        }
    }
}
