/*
 * Sends the feedback mail built by Feedback through LibMail and checks it in two cases: when
 * nothing listens on the configured SMTP port, and when a one-shot local server, Serve, accepts
 * it. Serve runs on its own task and must be listening before Send is called. It returns the DATA
 * text, which the test splits into headers and a base64 body. QEncode builds the expected encoded
 * Subject so the header can be compared exactly.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using LibMail;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// The feedback mail as FrmSet sends it, to the SMTP port of the tests' App.config.
    /// </summary>
    public class MailTests
    {
        static Mail Feedback()
        {
            Mail mail = new Mail("contact@support.example");
            mail.Info.Name = "实用数学软件";
            mail.Info.Subject = "提建议";
            mail.Info.Body = "机器码:0123<br>建议:很好";
            return mail;
        }

        [Fact]
        public void SendFailsWhenNoServerListens()
        {
            // Nothing listens on the port here, so Send reports failure by returning false rather
            // than by throwing.
            Assert.False(Feedback().Send());
        }

        [Fact]
        public async Task SendDeliversSubjectAndBody()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, Convert.ToInt32(ConfigurationManager.AppSettings["SmtpPort"]));
            // Started before Send so that the connection attempt finds a listener.
            l.Start();
            try
            {
                // AcceptTcpClient blocks, so the server runs on another task while Send runs on
                // this one.
                Task<string> got = Task.Run(() => Serve(l));
                Assert.True(Feedback().Send());
                // The message as sent: headers, a blank line, the body in base64.
                string[] data = (await got).Split(new string[] { "\r\n\r\n" }, 2, StringSplitOptions.None);
                Assert.Contains("Subject: " + QEncode("提建议") + "\r\n", data[0]);
                Assert.Contains("Content-Type: text/html", data[0]);
                // The base64 body is wrapped over several lines, so the line breaks are removed
                // before decoding it back to UTF-8 text.
                Assert.Equal("机器码:0123<br>建议:很好", Encoding.UTF8.GetString(Convert.FromBase64String(data[1].Replace("\r\n", ""))));
            }
            finally
            {
                // Stopped in finally so the port is released even when an assertion fails.
                l.Stop();
            }
        }

        // An encoded header word as the mail client writes it (RFC 2047 "Q", UTF-8).
        static string QEncode(string s)
        {
            StringBuilder sb = new StringBuilder("=?utf-8?Q?");
            foreach (byte b in Encoding.UTF8.GetBytes(s))
                sb.Append("=" + b.ToString("X2"));
            return sb.Append("?=").ToString();
        }

        // A minimal SMTP server: accepts one message and returns its DATA part.
        static string Serve(TcpListener l)
        {
            using (TcpClient c = l.AcceptTcpClient())
            using (NetworkStream s = c.GetStream())
            {
                StreamReader r = new StreamReader(s, Encoding.ASCII);
                StreamWriter w = new StreamWriter(s, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                StringBuilder data = new StringBuilder();
                bool inData = false;
                string line;
                // Greets first, because an SMTP client waits for the 220 line before sending
                // commands.
                w.WriteLine("220 localhost");
                // Outside DATA, every command except QUIT gets 250 OK; QUIT or a closed connection
                // ends the loop.
                while ((line = r.ReadLine()) != null)
                {
                    if (inData)
                    {
                        // A lone dot ends the message, and every other line inside DATA is kept
                        // with its CRLF.
                        if (line == ".") { inData = false; w.WriteLine("250 OK"); }
                        else data.Append(line + "\r\n");
                    }
                    else if (line.StartsWith("DATA")) { inData = true; w.WriteLine("354 End with ."); }
                    else if (line.StartsWith("QUIT")) { w.WriteLine("221 Bye"); break; }
                    else w.WriteLine("250 OK");
                }
                return data.ToString();
            }
        }
    }
}
