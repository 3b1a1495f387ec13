using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using LibMail;

namespace LibReg
{
    /// <summary>
    /// Registration and usage record of this installation.
    /// </summary>
    public class Info
    {
        /// <summary>[info].[id] row of the program's database, set by the program</summary>
        public int Id { get; set; }
        /// <summary>1 in trial, 2 trial over, 3 registered</summary>
        public int IsReg { get; internal set; }
        /// <summary>Number of starts on this machine, this one included</summary>
        public int UseCount { get; internal set; }
        /// <summary>Serial (序列号), 25 characters of [0-9A-Z]</summary>
        public string MacCode { get; internal set; }
        /// <summary>Stored registration code, empty when not registered</summary>
        public string RegCode { get; internal set; }
        public string SoftName { get; internal set; }
        public string Email { get; internal set; }
        /// <summary>Machine code (机器码)</summary>
        public string Computer { get; internal set; }
    }

    public class Reg
    {
        // Secret of the registration rule.
        const string Key = "LkpvfrfHvaO7ypuNLi4n1d/s7OAD2zUM";
        const string Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        Info info = new Info();
        string ver;
        int days;
        DateTime start = DateTime.Today;
        string dir, file;

        /// <summary>
        /// Reads the state kept on this machine and counts this start as one use.
        /// </summary>
        /// <param name="softName">Product name</param>
        /// <param name="softCode">Product code, names the state file</param>
        /// <param name="a">Major version</param>
        /// <param name="b">Minor version</param>
        /// <param name="c">Trial length in days</param>
        /// <param name="email">Support address for feedback and purchase requests</param>
        public Reg(string softName, string softCode, int a, int b, int c, string email)
        {
            ver = a + "." + b;
            days = c;
            info.SoftName = softName;
            info.Email = email;
            info.Computer = Code(Environment.MachineName + "|" + Environment.UserName + "|" + Environment.OSVersion.Platform, 16, 16);
            info.MacCode = Code(softCode + "|" + info.Computer, 25, 36);
            // The state folder is LibReg in the user's application-data folder.
            dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LibReg");
            file = Path.Combine(dir, softCode + ".dat");
            // The state file holds a line each: trial start (yyyy-MM-dd), use count, registration code.
            string code = "";
            try
            {
                if (File.Exists(file))
                {
                    string[] lines = File.ReadAllLines(file);
                    start = DateTime.ParseExact(lines[0], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    info.UseCount = Convert.ToInt32(lines[1]);
                    if (lines.Length > 2)
                        code = lines[2];
                }
            }
            catch
            {
            }
            info.UseCount++;
            if (Valid(code))
            {
                info.RegCode = code;
                info.IsReg = 3;
            }
            else
            {
                info.RegCode = "";
                info.IsReg = DaysLeft > 0 ? 1 : 2;
            }
            Save();
        }

        public Info Info
        {
            get { return info; }
        }

        public string Ver
        {
            get { return ver; }
        }

        public string RegMsg
        {
            get
            {
                if (info.IsReg == 3)
                    return "已注册";
                if (info.IsReg == 2)
                    return "试用期已过";
                return "试用版,剩余" + DaysLeft + "天";
            }
        }

        public string MacCode
        {
            get { return info.MacCode; }
        }

        /// <summary>
        /// Checks a registration code (25 characters, dashes removed) against this serial and
        /// stores it when it is right.
        /// </summary>
        public bool Check(string regCode)
        {
            string code = (regCode ?? "").ToUpperInvariant();
            if (!Valid(code))
                return false;
            info.RegCode = code;
            info.IsReg = 3;
            Save();
            return true;
        }

        /// <summary>
        /// Mails a purchase request to the support address. Runs on a worker thread.
        /// </summary>
        public void GetReg(string user, string mail, string payType)
        {
            Mail m = new Mail(info.Email);
            m.Info.Name = info.SoftName;
            m.Info.Subject = "购买注册";
            m.Info.Body = "姓名:" + user + "<br>邮箱:" + mail + "<br>付款方式:" + payType + "<br>序列号:" + info.MacCode + "<br>机器码:" + info.Computer + "<br>版本" + ver;
            m.Send();
        }

        int DaysLeft
        {
            get { return days - (DateTime.Today - start).Days; }
        }

        // The registration rule: the code is the serial's keyed hash written in [0-9A-Z].
        bool Valid(string code)
        {
            if (code.Length != 25)
                return false;
            byte[] h;
            using (HMACSHA256 mac = new HMACSHA256(Encoding.UTF8.GetBytes(Key)))
                h = mac.ComputeHash(Encoding.UTF8.GetBytes(info.MacCode));
            for (int i = 0; i < 25; i++)
                if (code[i] != Chars[h[i] % 36])
                    return false;
            return true;
        }

        // First n characters of the hash of s, each byte taken modulo radix (16 or 36).
        static string Code(string s, int n, int radix)
        {
            byte[] h;
            using (SHA256 sha = SHA256.Create())
                h = sha.ComputeHash(Encoding.UTF8.GetBytes(s));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < n; i++)
                sb.Append(Chars[h[i] % radix]);
            return sb.ToString();
        }

        void Save()
        {
            try
            {
                Directory.CreateDirectory(dir);
                File.WriteAllLines(file, new string[] { start.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), info.UseCount.ToString(), info.RegCode });
            }
            catch
            {
            }
        }
    }
}
