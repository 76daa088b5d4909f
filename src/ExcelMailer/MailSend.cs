using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ExcelMailer
{
    [StandardModule]
    internal sealed class MailSend
    {
        /// <summary>
        /// Sends one message over SMTP. Address lists are split on "," and ";", each entry either
        /// "addr" or "Name&lt;addr&gt;". Priority 1, 2 and 3 are high, normal and low. Returns
        /// "发送成功", or the error's message; it never throws.
        /// </summary>
        public static string SendMail(string FromAddress, string FromName, string ToAddress, string CC, string BCC, double Priority, bool NoEncode, bool NoDecode, string AttachPath, string Subject, bool IsHTML, string MsgBody, string[] SendFiles, string SmtpHost, long SmtpPort, bool NeedPwdAuthentication, string LoginAccount, string LoginPassword, string ServerDomain, string MailOption, bool SslTLS, string MailType)
        {
            try
            {
                using (MailMessage Msg = new MailMessage())
                {
                    Msg.From = new MailAddress(FromAddress, FromName, Encoding.UTF8);
                    AddAddresses(Msg.To, ToAddress);
                    AddAddresses(Msg.CC, CC);
                    AddAddresses(Msg.Bcc, BCC);
                    Msg.Priority = (Priority == 1) ? MailPriority.High : ((Priority == 3) ? MailPriority.Low : MailPriority.Normal);
                    Msg.Subject = Subject;
                    Msg.SubjectEncoding = Encoding.UTF8;
                    Msg.Body = MsgBody;
                    Msg.BodyEncoding = Encoding.UTF8;
                    Msg.IsBodyHtml = IsHTML;
                    foreach (string SendFile in SendFiles)
                    {
                        if (Operators.CompareString(Strings.Trim(SendFile), "", false) != 0)
                        {
                            Msg.Attachments.Add(new Attachment(Path.IsPathRooted(SendFile) ? SendFile : AttachPath + SendFile));
                        }
                    }
                    SmtpClient Smtp = new SmtpClient(SmtpHost, checked((int)SmtpPort));
                    Smtp.EnableSsl = SslTLS;
                    if (NeedPwdAuthentication)
                    {
                        Smtp.Credentials = new NetworkCredential(LoginAccount, LoginPassword, ServerDomain);
                    }
                    Smtp.Send(Msg);
                }
                return "发送成功";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private static void AddAddresses(MailAddressCollection List, string Addresses)
        {
            foreach (string Item in Strings.Split(Strings.Replace(Addresses, ";", ","), ","))
            {
                string Address = Strings.Trim(Item);
                int i = Strings.InStr(Address, "<");
                if (i > 0)
                {
                    List.Add(new MailAddress(Strings.Replace(Strings.Mid(Address, i + 1), ">", "").Trim(), Strings.Trim(Strings.Left(Address, i - 1)), Encoding.UTF8));
                }
                else if (Operators.CompareString(Address, "", false) != 0)
                {
                    List.Add(new MailAddress(Address));
                }
            }
        }
    }
}
