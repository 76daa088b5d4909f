using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace ExcelMailer.Tests
{
    // The licence and registration dialog, against MariaDB and an SMTP listener on this machine.
    public class RegistrationTests
    {
        // 授权信息, once its licence check has run.
        static ERegForm Open(Host host)
        {
            host.Click("Button10");
            ERegForm form = Host.Form<ERegForm>();
            host.Pump(() => form.Text == "无法获取机器码");
            return form;
        }

        static object[][] Requests(string email)
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.AppSettings["MysqlDB"]))
            using (MySqlCommand command = new MySqlCommand("select channel, email, computerCode, pay from RegistrationData where email = @email", conn))
            {
                conn.Open();
                command.Parameters.AddWithValue("@email", email);
                List<object[]> rows = new List<object[]>();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read()) rows.Add(new object[] { reader.GetString(0), reader.GetString(1), reader.GetString(2), reader.GetString(3) });
                }
                return rows.ToArray();
            }
        }

        [Fact]
        public void WithoutAMachineCodeTheLicencePanelShowsTheEncodedHardwareTextAndOnlyAFullKeyIsStored()
        {
            using (Host host = new Host())
            {
                ERegForm form = Open(host);
                Assert.True(Host.Find<GroupBox>(form, "GroupBox1").Visible);
                Assert.Equal(RegCode.EncodingPassword(HardWareInfo.GetUserComputerInfo(), "[ENCODING_KEY]"), Host.Find<RichTextBox>(form, "RichTextBox2").Text);

                Host.Click(form, "Button4");
                Host.Find<TextBox>(form, "TextBox2").Text = "0123456789";
                Host.Click(form, "Button1");
                Assert.Equal("授权码错误，请重新输入！", Host.Find<TextBox>(form, "TextBox2").Text);
                Assert.Equal("", BaseCode.GetRegValue("PassCode"));
                Host.Find<TextBox>(form, "TextBox2").Text = new string('A', 32);
                Host.Click(form, "Button1");
                Assert.Equal(new string('A', 32), BaseCode.GetRegValue("PassCode"));
                host.Pump(() => !Host.Find<GroupBox>(form, "GroupReg").Visible);
                Assert.Equal("无法获取机器码", form.Text);
            }
        }

        [Fact]
        public void RegistrationRequestIsStoredOnceAndTheNoticeMailSent()
        {
            using (SmtpListener smtp = new SmtpListener(25))
            using (Host host = new Host())
            {
                ERegForm form = Open(host);
                Host.Find<RadioButton>(form, "RadioButton4").Checked = true;
                Host.Click(form, "Button3");
                Host.Find<TextBox>(form, "TextBox4").Text = "user@example";
                Host.Click(form, "Button6");
                Host.Find<TextBox>(form, "TextBox4").Text = "user.example.com";
                Host.Click(form, "Button6");
                Assert.Empty(Requests("user.example.com"));
                Host.Find<TextBox>(form, "TextBox4").Text = "user@example.com";
                Host.Click(form, "Button6");
                Assert.True(Host.Find<GroupBox>(form, "GroupBox4").Visible);
                string code = Host.Find<TextBox>(form, "TextBox1").Text;
                Assert.Equal(new[] { new object[] { "支付宝", "user@example.com", code, "100" } }, Requests("user@example.com"));
                Assert.Equal("<owner@regdesk.example>", smtp.Mails.Single().To.Single());
                Assert.Equal("<reg@regdesk.example>", smtp.Mails.Single().From);

                form = Open(host);
                Host.Click(form, "Button3");
                Host.Find<TextBox>(form, "TextBox4").Text = "other@example.com";
                Host.Click(form, "Button6");
                Assert.Empty(Requests("other@example.com"));
                Assert.Single(smtp.Mails);
                Assert.Equal(new[] { "Email不正确，请重新输入！", "Email不正确，请重新输入！", "您已经提交过申请，请不要重复提交，如果您比较着急，请联系QQ88880000！" }, host.Messages);
            }
        }
    }
}
