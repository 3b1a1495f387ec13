using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DB;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// The calculator screen as the program opens it: a fresh copy of dll/db.dll, the functions
    /// registered by InitFunc (as FrmStart does), then FrmMain's 计算 handler driven with a typed
    /// expression. Needs an X display (xvfb-run).
    /// </summary>
    public class FrmMainTests : IDisposable
    {
        readonly string cwd = Environment.CurrentDirectory;
        readonly string dir;
        readonly FrmMain form;

        public FrmMainTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "frmmain-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "dll"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dll", "db.dll"), Path.Combine(dir, "dll", "db.dll"));
            Environment.CurrentDirectory = dir;
            typeof(MainClass).GetField("pb", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new ProgressBar());
            form = new FrmMain();
            InitFunc();
        }

        public void Dispose()
        {
            form.Dispose();
            Environment.CurrentDirectory = cwd;
            Directory.Delete(dir, true);
        }

        void InitFunc()
        {
            typeof(MainClass).GetMethod("InitFunc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }

        T Field<T>(string name)
        {
            return (T)typeof(FrmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        void Handler(string name)
        {
            typeof(FrmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Types exp and clicks 计算; returns what the results box gained.
        /// </summary>
        string Compute(string exp)
        {
            TextBox result = Field<TextBox>("txtResult");
            int n = result.Text.Length;
            Field<TextBox>("txtExp").Text = exp;
            Handler("btCalc_Click");
            return result.Text.Substring(n);
        }

        /// <summary>
        /// Adds a user function with the statements FrmSet's 添加 runs, then re-registers the
        /// functions as FrmSet does.
        /// </summary>
        void AddFunc(string name, string parm, string body)
        {
            Db db = new Db();
            int fvalue = db.FuncId() + 1;
            db.Cmd("Insert into func(title,funcname,funcvalue,sort,exp,use,txt,type) values(@title,@funcname,@funcvalue,@sort,@exp,@use,@txt,@type)");
            db.Parm("title", 50, name);
            db.Parm("funcname", 50, name);
            db.Parm("funcvalue", fvalue);
            db.Parm("sort", name.Length);
            db.Parm("exp", 50, "");
            db.Parm("use", 250, "");
            db.Parm("txt", "");
            db.Parm("type", 1);
            db.Execute();
            db.Cmd("Insert into CustomFunc(id,parm,expression,line) values(@id,@parm,@expression,@line)");
            db.Parm("id", fvalue);
            db.Parm("parm", 50, parm);
            db.Parm("expression", body);
            db.Parm("line", body.Split('\n').Length);
            db.Execute();
            InitFunc();
        }

        [Fact]
        public void ScalarShowsItsValue()
        {
            Assert.Equal("1+2*3\r\n7\r\n\r\n", Compute("1+2*3"));
        }

        [Fact]
        public void MatrixInverse()
        {
            Assert.Equal("(1,2;3,4)[-1]\r\n-2,1;1.5,-0.5\r\n\r\n", Compute("(1,2;3,4)[-1]"));
        }

        [Fact]
        public void AssignmentThenUse()
        {
            Assert.Equal("b=1,2,3\r\nb=1,2,3\r\n\r\n", Compute("b=1,2,3"));
            Assert.Equal("sum(b)\r\n6\r\n\r\n", Compute("sum(b)"));
        }

        [Fact]
        public void SystemShowsSolutions()
        {
            string s = Compute("{x+y=3 x-y=1}");
            Assert.Contains("x=2", s);
            Assert.Contains("y=1", s);
        }

        [Fact]
        public void DefiniteIntegral()
        {
            Assert.Equal("djf(x^2|0,1)\r\n0.333333\r\n\r\n", Compute("djf(x^2|0,1)"));
        }

        [Fact]
        public void UserFunctionByName()
        {
            AddFunc("fab", "a,b", "return a*b+1");
            Assert.Equal("fab(2,3)\r\n7\r\n\r\n", Compute("fab(2,3)"));
        }

        [Fact]
        public void PrintedLinesComeFirst()
        {
            AddFunc("fpr", "a", "print a is {a}\r\nreturn a+1");
            Assert.Equal("fpr(2)\r\na is 2\r\n3\r\n\r\n", Compute("fpr(2)"));
        }

        [Fact]
        public void EmptyAndIncompleteGiveAMessage()
        {
            Assert.Equal("", Compute(""));
            Assert.Equal("请输入表达式!", Field<ToolStripStatusLabel>("lbMsg").Text);
            Assert.StartsWith("2+\r\n", Compute("2+"));
            Assert.Equal("表达式有错误!", Field<ToolStripStatusLabel>("lbMsg").Text);
        }

        [Fact]
        public void FunctionListShowsUsageAndInserts()
        {
            ListBox list = Field<ListBox>("lstFunc");
            list.SelectedIndex = list.FindString("sin ");
            Assert.Contains("用法:", Field<TextBox>("txtInfo").Text);
            Handler("lstFunc_DoubleClick");
            Assert.Equal("sin(", Field<TextBox>("txtExp").Text);
        }
    }
}
