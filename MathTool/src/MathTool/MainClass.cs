/*
 * Serves as a base Form for the program's windows, holding a calculator and a registration object
 * that all of them share through static fields. At start-up InitFunc and InitData fill the
 * calculator from database tables, advancing the static progress bar and pumping messages between
 * rows, and SetFunc turns one stored custom function into the line array the calculator takes. Run
 * opens one of five windows and counts the launch in the database, and EndProc reads the IsClose
 * flag that Run leaves to decide whether to close the start form. The remaining helpers normalise
 * typed numbers, split them into indexed series of numbers or elapsed times, and format
 * registration codes and window titles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DB;
using System.Data;
using System.Text.RegularExpressions;

namespace MathTool
{
    public class MainClass:Form
    {

        /// <summary>
        /// Each form gets its own Db; DT and Row are reused by the loaders below and overwritten on
        /// every load.
        /// </summary>
        protected Db Db = new Db();
        protected static LibReg.Reg RegInfo = new LibReg.Reg("实用数学软件", "Math", 1, 55, 30, "contact@support.example");
        /// <summary>
        /// Static, so functions and constants loaded once are seen by every form.
        /// </summary>
        protected static Expression.Calc Calc = new Expression.Calc();
        protected DataTable DT = new DataTable();

        protected static FrmStart frmStart;

       /// <summary>
       /// pb must be assigned before InitFunc or InitData runs, since both report progress through
       /// it.
       /// </summary>
       protected static Label lb;
       protected static ProgressBar pb;

       protected DataRow[] Row;

        /// <summary>
        /// 初始化函数
        /// </summary>
        protected void InitFunc()
        {

            try
            {
                DataTable DT1 = new DataTable();

                // Existing functions are cleared first so a reload does not keep earlier entries.
                Calc.Func.Clear();
                int i = 1;

                // Table 4 is read into its own DT1 because SetFunc reloads DT for every custom
                // function. The bar's maximum covers the rows of both tables, and i keeps counting
                // across both loops.
                int n0 = Db.DataTable(0, ref DT);

                int n4 = Db.DataTable(4, ref DT1);

                pb.Maximum = n0 + n4 + 1;

                if (n0 > 0)
                {
                    // Rows are taken in descending order of the sort column; column 1 gives the
                    // lower-cased name and column 2 an integer passed along with it.
                    Row = DT.Select("", "sort desc");
                    for (int j = 0; j < n0; j++)
                    {
                        Calc.Func.SetFunc(Row[j][1].ToString().ToLower(), Convert.ToInt32(Row[j][2]));
                        pb.Value = i;
                        i++;
                        // DoEvents lets the progress bar repaint while the load runs.
                        Application.DoEvents();
                    }
                }

                if (n4 > 0)
                {
                    Row = DT1.Select();
                    for (int j = 0; j < n4; j++)
                    {
                        // Each custom function is registered by its id from column 0, then its
                        // stored body is loaded by SetFunc.
                        Calc.Func.AddSub(Convert.ToInt16(Row[j][0]));
                        SetFunc(Convert.ToInt32(Row[j][0]));
                        pb.Value = i;
                        Application.DoEvents();
                        i++;
                    }
                }
            }
            catch
            {
                // Any failure stops the load at that row and shows a single message; rows already
                // registered stay.
                MessageBox.Show("初始化函数库时出现错误,请与开发部联系!");
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        protected void InitData()
        {
            try
            {
                // Constants are rebuilt from table 1 on each call.
                Calc.Data.Const.Clear();

                int n1 = Db.DataTable(1, ref DT);
                pb.Maximum = n1;
                if (n1 > 0)
                {
                    Row = DT.Select();

                    for (int i = 0; i < n1; i++)
                    {
                        string s = Row[i][2].ToString();
                        // Values holding '/' or ':' are skipped; the rest are evaluated as an
                        // assignment, so name a with value 1.5 becomes a=1.5. Skipped rows do not
                        // advance the bar.
                        if (s.IndexOfAny(new char[]{'/',':'})<0)
                        {
                            string exp = Row[i][1].ToString() + "=" + Row[i][2].ToString();
                            Calc.Calculation(ref exp);
                            pb.Value = i + 1;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("初始化常量时出现错误,请与开发部联系!");
            }
            Application.DoEvents();
        }

        /// <summary>
        /// 菜单图片设置
        /// </summary>
        protected void  menubg(Button[] MenuBt, int k)
        {
            // Each button owns two images: index 2i when idle and 2i + 1 when selected. With three
            // buttons and k 1 the indices become 0, 3 and 4.
            for (int i = 0; i < MenuBt.Length; i++)
            {
                int n = i * 2;
                if (i == k)
                {
                    MenuBt[i].ImageIndex = n + 1;
                }
                else
                {
                    MenuBt[i].ImageIndex = n;
                }
            }
        }

        /// <summary>
        /// Static, so it holds the last window opened from any form; asking for that same window
        /// again does nothing.
        /// </summary>
        protected static int index = -1;
        protected void Run(int i)
        {
            if (i != index)
            {
                // url names the counter column for each window, in the same order as the switch
                // cases.
                string[] url = { "Calc", "Img", "YuCe", "SeZhi", "Help" };
                switch (i)
                {
                    case 0:
                        FrmMain frmMain = new FrmMain();
                        frmMain.Show();
                        break;
                    case 1:
                        FrmImg frmImg = new FrmImg();
                        frmImg.Show();
                        break;
                    case 2:
                        FrmYuce frmYuce = new FrmYuce();
                        frmYuce.Show();
                        break;
                    case 3:
                        FrmSet frmSet = new FrmSet();
                        frmSet.Show();
                        break;
                    case 4:
                        FrmHelp frmHelp = new FrmHelp();
                        frmHelp.Show();
                        break;
                }
                index = i;
                // Cleared on this instance so that its next EndProc only resets the flag instead
                // of closing the start form.
                IsClose = false;
                Application.DoEvents();
                try
                {
                    // The column name is built into the SQL text, while the window number and
                    // registration id go in as parameters. Any database failure is ignored and the
                    // opened window stays.
                    Db.Cmd("update [info] set [startwin]=@startwin,[" + url[i] + "]=[" + url[i] + "]+1 where [id]=@id");
                    Db.Parm("startwin", i);
                    Db.Parm("id", RegInfo.Info.Id);
                    Db.Execute();
                }
                catch { }
                Application.DoEvents();
            }
        }

        private bool IsClose = true;
        /// <summary>
        /// 结束程序
        /// </summary>
        protected void EndProc()
        {
            // Closes the static start form unless Run opened another window from this instance
            // since the last call; in that case it only sets the flag again.
            if (IsClose)
            {
                frmStart.Close();
            }
            else
            {
                IsClose = true;
            }
        }

        /// <summary>
        /// 设置用户自定义函数
        /// </summary>
        protected void SetFunc(int fn)
        {
            // fn is an int, so only a number is placed into the query text.
            Db.Cmd("select parm,expression from CustomFunc where id=" + fn);
            Db.DataTable(ref DT);
            // Row 0 must exist; the stored body is split into lines on CRLF or LF (a TextBox on Mono gives LF).
            string body = DT.Rows[0][1].ToString();
            Regex regex = new Regex("\\r?\\n", RegexOptions.Compiled);

            string[] s = regex.Split(body);
            Dictionary<int, String> dcfun = new Dictionary<int, string>();
            // Entry 0 holds the parameter list as stored; the body lines follow, trimmed and
            // lower-cased, and lines beginning with // are skipped.
            dcfun.Add(0, DT.Rows[0][0].ToString());
            for (int i = 0; i < s.Length; i++)
            {
                s[i] = s[i].Trim();
                if (!s[i].StartsWith("//"))
                    dcfun.Add(dcfun.Count, s[i].ToLower());
            }

            string[] fstr = new string[dcfun.Count];
            fstr[0] = dcfun[0];
            // A single body line becomes a return statement: parameter x with body x*2 yields x
            // and return x*2. Blank lines are kept as empty entries, so a trailing line break
            // gives three entries and no return is added.
            if (dcfun.Count == 2)
            {
                if (dcfun[1].StartsWith("return")) fstr[1] = dcfun[1];
                else fstr[1] = "return " + dcfun[1];
            }
            else
            {
                for (int i = 1; i < dcfun.Count; i++)
                {
                    fstr[i] = dcfun[i];
                }
            }

            Calc.Func.SetSub(fn, fstr);

        }
        /// <summary>
        /// 数据和时间分解
        /// </summary>
        protected int StringToData(ref string s,out Dictionary<int,double> dt,ref DateTime StartDate)
        {
            // Returns 0 for plain numbers, 1 for times counted in minutes, 3 for dates counted in
            // days, -9 for fewer than three items, and -2 or -1 when a time or date fails; on
            // failure s is replaced by a message ending with the item that failed.
            int n = 0;
            dt = new Dictionary<int, double>();

            //字符串全角至半角转换
            s = FormatNumString(s);

            // Without '-' or ':' the text is read as plain numbers, so any minus sign sends it to
            // the time and date branch.
            if (s.IndexOfAny(new char[] { '-', ':' }) < 0)
            {
                //纯数据
                int k = 0;
                string t = "";
                double d;
                // Runs of digits and '.' form one number and any other character ends it:
                // "1,2.5;3" gives keys 0, 1 and 2 holding 1, 2.5 and 3.
                for (int i = 0; i < s.Length; i++)
                {
                    if (Char.IsNumber(s[i]) || s[i] == '.')
                    {
                        t += s[i];
                    }
                    else
                    {
                        if (t.Length > 0)
                        {
                            d = Convert.ToDouble(t);
                            dt.Add(k, d);
                            k++;
                            t = "";
                        }
                    }
                }

                if (t.Length > 0)
                {
                    d = Convert.ToDouble(t);
                    dt.Add(k, d);
                }
            }
            else
            {
                //时间和日期

                string[] ss = s.Split(new char[]{',',' '});
                
                int i = 0;
                try
                {
                    int count = ss.Length;
                    if (count < 3) return -9;
                    // FormatNumString has already turned spaces into commas, so a date and its
                    // time arrive as separate items. A piece with '-' starts a new item, a piece
                    // with ':' is joined to the one before with a space, and a piece with neither
                    // is dropped.
                    if (s.IndexOf('-') > 0 && s.IndexOf(':') > 0)
                    {
                        s = ss[0];
                        for (int j = 1; j < count; j++)
                        {
                            if (ss[j].IndexOf('-') > 0)
                            {
                                s += "," + ss[j];
                            }
                            else if (ss[j].IndexOf(':') > 0)
                            {
                                s += " " + ss[j];
                            }
                        }
                        ss = s.Split(new char[] { ',' });
                        count = ss.Length;
                    }

                    StartDate = DateTime.Parse(ss[0]);

                    // The first item is the origin and always gets 1; every later item gets its
                    // elapsed time plus 1.
                    dt.Add(0, 1);

                    i = 1;
                    TimeSpan ts = DateTime.Parse(ss[i]) - StartDate;
                    double d = ts.TotalMinutes + 1;
                    // The gap between the first two items picks the unit: under 1440 minutes (one
                    // day) means minutes, otherwise days. A second item 30 minutes after the first
                    // gives 31.
                    if (d < 1440)
                    {
                        n = 1;
                    }
                    else
                    {
                        n = 3;
                    }

                    switch (n)
                    {
                        case 1:
                            for (i = 1; i < count; i++)
                            {
                                ts = DateTime.Parse(ss[i]) - StartDate;
                                d = ts.TotalMinutes + 1;
                                dt.Add(i, d);
                            }
                            break;
                        case 3:
                            for (i = 1; i < count; i++)
                            {
                                ts = DateTime.Parse(ss[i]) - StartDate;
                                d = ts.TotalDays + 1;
                                dt.Add(i, d);
                            }
                            break;
                    }
                }
                catch
                {
                    // i is the item that failed to parse: any item before the last counts as an
                    // error (-2) and the last one as incomplete (-1). A failure on the first or
                    // second item leaves n at 0, so it is reported as a date.
                    if (i < ss.Length - 1)
                    {
                        if (n == 1)
                        {
                            s = "时间输入有错误:";
                        }
                        else
                        {
                            s = "日期输入有错误:";
                        }

                        n = -2;
                    }
                    else
                    {
                        if (n == 1)
                        {
                            s = "时间输入不完整:";
                        }
                        else
                        {
                            s = "日期输入不完整:";
                        }

                        n = -1;
                    }
                    s += ss[i];
                }
            }

            return n;
        }

        protected double StringToNum(string s)
        {
            // Keeps every digit, '.' and '-' wherever they sit and converts what remains, so
            // "-12.5 kg" gives -12.5; with nothing kept it returns 0.
            string result = "";
            for (int i = 0; i < s.Length; i++)
            {
                if (Char.IsNumber(s[i]) || s[i] == '.' || s[i] == '-')
                {
                    result += s[i];
                }
            }

            if (result.Length > 0)
            {
                return Convert.ToDouble(result);
            }
            else return 0;
        }

        protected string FormatNumString(string s)
        {
            // Full-width digits and punctuation map to their ASCII forms by position, and both the
            // ideographic space and the plain space map to a comma.
            string qj = "１２３４５６７８９０；：。－／，\u3000 ";
            if (s.IndexOfAny(qj.ToCharArray()) > -1)
            {
                string bj = "1234567890;:.-/,,,,,";
                for (int k = 0; k < qj.Length; k++)
                {
                    s = s.Replace(qj.Substring(k, 1), bj.Substring(k, 1));
                }
            }

            string result = "";
            // Keeps digits, keeps a separator from chs only straight after a digit and never as
            // the last character, and turns any other character into one comma unless a comma was
            // written last. "3 kg, 4" becomes "3,4".
            string chs = ".-,;:/ ";
            bool add = true;
            char old = ',';

            for (int k = 0; k < s.Length; k++)
            {
                char c = s[k];
                if (Char.IsNumber(c))
                {
                    result += c.ToString();
                    old = c;
                    add = true;
                }
                else if (chs.IndexOf(c) >= 0)
                {
                    if (add && k < s.Length - 1)
                    {
                        result += c.ToString();
                        old = c;
                        add = false;
                    }
                }
                else 
                {
                    if (old != ',')
                    {//一个字符取一次,
                        result += ",";
                        old = ',';
                    }
                }
            }

            return result.TrimEnd(chs.ToCharArray());
        }
        /// <summary>
        /// 显示购买提示信息
        /// </summary>
        protected void showbox()
        {
            // Status 2 shows the purchase message and opens the order page with the machine code
            // in its query.
            if (RegInfo.Info.IsReg == 2)
            {
                MessageBox.Show("您的试用期已过!如果你想继续使用本软件!请您购买正式版本!\r\n联系电话:000-0000-0000 QQ:10000000 E-Mail:sales@support.example");
                Open("http://shareware.skycn.com/orderform.php?purtype=unreg&soft_id=SOFT_ID&userpname_GET=&usermcode_GET=" + RegInfo.Info.MacCode + "&usermail1_GET=");
            }

        }
        /// <summary>
        /// 用默认程序打开网页或文件
        /// </summary>
        protected static void Open(string page)
        {
            // Mono never hands a page or file on to xdg-open, so off Windows xdg-open is started
            // itself, with the page as its one argument.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                System.Diagnostics.Process.Start(page);
            else
                System.Diagnostics.Process.Start("xdg-open", "\"" + page + "\"");
        }
        /// <summary>
        /// 注册码-字符格式化
        /// </summary>
        protected string addnuims(string str)
        {

            // Inserts a dash after every fifth character but never at the end: ten characters give
            // two groups of five, and eleven give ABCDE-FGHIJ-K.
            if (str.Length < 1)
            {
                return "";
            }
            else
            {
                string temp = "";
                for (int i = 0; i < str.Length - 1; i++)
                {
                    temp += str[i].ToString();

                    if ((i + 1) % 5 == 0)
                    {
                        temp += "-";
                    }
                }

                temp += str[str.Length - 1].ToString();

                return temp;
            }
        }

        /// <summary>
        /// 窗体标题
        /// </summary>
        protected string Title(string title)
        {
            // Joins the registered name, the version, the given title and the registration
            // message.
            return RegInfo.Info.SoftName + " " + RegInfo.Ver + " --- " + title + "(" + RegInfo.RegMsg + ")";
        }
    }
}
