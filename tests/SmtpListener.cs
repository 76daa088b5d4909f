// An SMTP listener on 127.0.0.1 for the tests: it takes every message and keeps what it was given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ExcelMailer.Tests
{
    public sealed class SmtpListener : IDisposable
    {
        public class Mail
        {
            public string From;
            public readonly List<string> To = new List<string>();
            public string Data;
        }

        readonly TcpListener Listener;
        public readonly List<Mail> Mails = new List<Mail>();

        public SmtpListener(int port = 0)
        {
            Listener = new TcpListener(IPAddress.Loopback, port);
            Listener.Start();
            Listener.BeginAcceptTcpClient(Accept, null);
        }

        public int Port => ((IPEndPoint)Listener.LocalEndpoint).Port;

        void Accept(IAsyncResult result)
        {
            TcpClient client;
            try
            {
                client = Listener.EndAcceptTcpClient(result);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            Listener.BeginAcceptTcpClient(Accept, null);
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("220 localhost");
                Mail mail = new Mail();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.ToUpperInvariant();
                    if (command.StartsWith("MAIL FROM:")) mail.From = line.Substring(10).Trim();
                    else if (command.StartsWith("RCPT TO:")) mail.To.Add(line.Substring(8).Trim());
                    else if (command == "DATA")
                    {
                        writer.WriteLine("354 end with .");
                        StringBuilder data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".") data.AppendLine(line);
                        mail.Data = data.ToString();
                        lock (Mails) Mails.Add(mail);
                        mail = new Mail();
                    }
                    else if (command == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    writer.WriteLine("250 OK");
                }
            }
        }

        public void Dispose()
        {
            Listener.Stop();
        }
    }
}
