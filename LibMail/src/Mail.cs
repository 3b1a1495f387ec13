using System;
using System.Configuration;
using System.Net.Mail;
using System.Text;

namespace LibMail
{
    /// <summary>
    /// Message fields: sender display name, subject and HTML body.
    /// </summary>
    public class Info
    {
        public string Name { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }

    public class Mail
    {
        string to;
        Info info = new Info();

        public Mail(string to)
        {
            this.to = to;
        }

        public Info Info
        {
            get { return info; }
        }

        /// <summary>
        /// Sends the message through the SMTP server named in the program's settings
        /// (appSettings SmtpHost, SmtpPort, SmtpFrom; 127.0.0.1:25 when absent).
        /// </summary>
        /// <returns>True when the server accepted it, false on any failure</returns>
        public bool Send()
        {
            try
            {
                string host = ConfigurationManager.AppSettings["SmtpHost"] ?? "127.0.0.1";
                int port = Convert.ToInt32(ConfigurationManager.AppSettings["SmtpPort"] ?? "25");
                string from = ConfigurationManager.AppSettings["SmtpFrom"] ?? "mathtool@localhost";
                using (MailMessage msg = new MailMessage())
                using (SmtpClient smtp = new SmtpClient(host, port))
                {
                    msg.From = new MailAddress(from, info.Name, Encoding.UTF8);
                    msg.To.Add(to);
                    msg.Subject = info.Subject;
                    msg.SubjectEncoding = Encoding.UTF8;
                    msg.Body = info.Body;
                    msg.BodyEncoding = Encoding.UTF8;
                    msg.IsBodyHtml = true;
                    smtp.Send(msg);
                }
                return true;
            }
            catch
            {
            }
            return false;
        }
    }
}
