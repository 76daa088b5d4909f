using System.IO;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using ExcelStandIn;
using Xunit;

namespace ExcelMailer.Tests
{
    // What the add-in does on an open scheme's sheets, double-clicked and typed into on the host
    // window's grid.
    public class SchemeEventTests
    {
        // A new scheme with two mails in its list: keywords k1 and k2, and their addresses.
        static Workbook Scheme(Host host, string format)
        {
            SchemeTests.NewScheme(host, "方案");
            Workbook scheme = (Workbook)BaseCode.Fwk;
            IXLWorksheet list = scheme.Data.Worksheet("邮件发送列表");
            list.Cell("A3").Value = "k1";
            list.Cell("A4").Value = "k2";
            list.Range("E3:E4").Value = format;
            list.Cell("G3").Value = "a@x.com";
            list.Cell("G4").Value = "b@y.com";
            return scheme;
        }

        [Fact]
        public void BodyFromATextFileFillsEveryRowAndFromHtmlWritesPathFormulas()
        {
            using (Host host = new Host())
            {
                Workbook scheme = Scheme(host, "纯文本");
                IXLWorksheet list = scheme.Data.Worksheet("邮件发送列表");
                Directory.CreateDirectory(host.Dir + "/正文");
                File.WriteAllText(host.Dir + "/正文/body.txt", "你好#关键字#，发往#收件地址#", Encoding.Default);
                host.Answer(host.Dir + "/正文/body.txt", DialogResult.Yes);
                host.DoubleClick(scheme.Sheets["邮件发送列表"], "K3");
                Assert.Equal("你好k1，发往a@x.com", list.Cell("K3").GetString());
                Assert.Equal("你好k2，发往b@y.com", list.Cell("K4").GetString());

                list.Range("E3:E4").Value = "超文本";
                File.WriteAllText(host.Dir + "/正文/k1.html", "<p>k1</p>");
                host.Answer(host.Dir + "/正文/k1.html", DialogResult.Yes);
                host.DoubleClick(scheme.Sheets["邮件发送列表"], "K3");
                Assert.Equal(host.Dir + "/正文\\k2.html", list.Cell("K4").GetString());
                Assert.Equal(host.Dir + "/正文\\k1.html", list.Cell("K3").GetString());
                Assert.Equal(XLColor.FromIndex(10), list.Cell("K4").Style.Font.FontColor);
                Assert.NotEqual(XLColor.FromIndex(10), list.Cell("K3").Style.Font.FontColor);
                Assert.Equal("超文本", list.Cell("E3").GetString());
            }
        }

        [Fact]
        public void AttachmentForOneRowAndAPasswordTypedIntoTheServerSheetIsStoredEncoded()
        {
            using (Host host = new Host())
            {
                Workbook scheme = Scheme(host, "纯文本");
                IXLWorksheet list = scheme.Data.Worksheet("邮件发送列表");
                Directory.CreateDirectory(host.Dir + "/附件");
                File.WriteAllText(host.Dir + "/附件/k2.pdf", "");
                host.Answer(host.Dir + "/附件/k2.pdf", DialogResult.No);
                host.DoubleClick(scheme.Sheets["邮件发送列表"], "L4");
                Assert.Equal(host.Dir + "/附件\\k2.pdf", list.Cell("L4").GetString());
                Assert.True(list.Cell("L3").IsEmpty());
                host.DoubleClick(scheme.Sheets["邮件发送列表"], "G3");
                host.Type("c@z.com");
                Assert.Equal("c@z.com", list.Cell("G3").GetString());

                dynamic server = scheme.Sheets["邮件服务器配置"];
                host.DoubleClick(server, "F3");
                host.Type("secret");
                server.Range["E3"].Value = "plain";
                string stored = server.Range["F3"].Value;
                Assert.StartsWith("[PASSWORD]", stored);
                Assert.Equal("secret", RegCode.DecodingPassword(stored.Substring(10), "ExcelMailer"));
                Assert.Equal("plain", (string)server.Range["E3"].Value);
                Assert.Equal("信箱密码", (string)server.Range["F2"].Value);
            }
        }

        [Fact]
        public void ClosingTheSchemeSavesItAndOpeningAnotherBookWhileOneIsOpenActivatesTheTab()
        {
            using (Host host = new Host())
            {
                Workbook scheme = Scheme(host, "纯文本");
                string other = Host.MakeBook(host.Dir + "/other.xlsx", "Sheet1", Host.Rows(new object[] { 1 }));
                host.App.AutoFormatAsYouTypeReplaceHyperlinks = true;
                host.App.Workbooks.Open(other);
                Assert.False(host.App.AutoFormatAsYouTypeReplaceHyperlinks);
                Assert.Equal("TabEmail", host.Window.ActiveTab);

                scheme.Close();
                Assert.Null(BaseCode.Fwk);
                Workbook saved = (Workbook)host.App.Workbooks.Open(host.Schemes + "方案.emr", null, null, null, "ExcelMailer");
                Assert.Equal("k2", saved.Data.Worksheet("邮件发送列表").Cell("A4").GetString());
            }
        }
    }
}
