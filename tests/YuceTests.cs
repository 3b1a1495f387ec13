using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DB;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// The forecast screen as the program opens it: a fresh copy of dll/db.dll, the functions
    /// registered by InitFunc (as FrmStart does), then FrmYuce's handlers driven with typed data.
    /// Needs an X display (xvfb-run).
    /// </summary>
    public class YuceTests
    {
        FrmYuce form;

        public YuceTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "frmyuce-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "dll"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dll", "db.dll"), Path.Combine(dir, "dll", "db.dll"));
            Environment.CurrentDirectory = dir;
            typeof(MainClass).GetField("pb", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new ProgressBar());
            form = new FrmYuce();
            typeof(MainClass).GetMethod("InitFunc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }

        T Field<T>(string name)
        {
            return (T)typeof(FrmYuce).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Runs a handler and returns the text of the message box it showed (closed at once), or
        /// null when it showed none.
        /// </summary>
        string Handler(string name, object e = null)
        {
            string shown = null;
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += (s, a) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f != form && f.Modal)
                    {
                        // Mono's message box keeps its text in this field.
                        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown = fi != null ? (string)fi.GetValue(f) : f.Text;
                        f.Close();
                        break;
                    }
                }
            };
            t.Start();
            typeof(FrmYuce).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e ?? EventArgs.Empty });
            t.Stop();
            t.Dispose();
            return shown;
        }

        string Comm(string data, params string[] checks)
        {
            Field<TextBox>("txtData").Text = data;
            foreach (string c in new[] { "chk2", "chk3", "chk5", "chk7" })
                Field<CheckBox>(c).Checked = Array.IndexOf(checks, c) >= 0;
            Assert.Null(Handler("btComm_Click"));
            return Field<TextBox>("txtResult").Text;
        }

        [Fact]
        public void BinaryAndTernaryForecastAfterTheData()
        {
            string s = Comm("12 15 11 14 13 16 12 15", "chk2", "chk3");
            Assert.StartsWith("二元可公度预测结果\r\n预测序号：9 ", s);
            Assert.Contains("三元可公度预测结果\r\n预测序号：9 ", s);
            Assert.NotNull(Field<PictureBox>("Pic").Image);
        }

        [Fact]
        public void DatesForecastDates()
        {
            string s = Comm("2020-1-1,2020-1-3,2020-1-6,2020-1-8", "chk2");
            string line = s.Split(new[] { "\r\n" }, StringSplitOptions.None)[2];
            Assert.StartsWith("预测结果：", line);
            string[] dates = line.Substring(5).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.NotEmpty(dates);
            foreach (string d in dates)
                Assert.True(DateTime.Parse(d) > new DateTime(2020, 1, 8), d);
        }

        [Fact]
        public void ByValueListsEachValueWithItsCount()
        {
            Field<CheckBox>("chkValue").Checked = true;
            string s = Comm("12 15 11 14 13 16 12 15", "chk3");
            Assert.StartsWith("三元可公度数值统计\r\n数值：12          可公度数：19\r\n", s);
            // The data is not in ascending order, so values below the last one are listed too.
            Assert.Contains("数值：10          可公度数：19\r\n", s);
        }

        [Fact]
        public void SevenWithTooFewDataGivesItsMessage()
        {
            Field<TextBox>("txtData").Text = "1 2 3 4 5";
            Field<CheckBox>("chk2").Checked = false;
            Field<CheckBox>("chk7").Checked = true;
            Assert.Equal("需要7个以上数据!", Handler("btComm_Click"));
            Assert.Equal("", Field<TextBox>("txtResult").Text);
        }

        [Fact]
        public void EmptyDataGivesAMessage()
        {
            Field<TextBox>("txtData").Text = "";
            Assert.Equal("请输入预测数据!", Handler("btComm_Click"));
        }

        /// <summary>
        /// Adds a forecast model with the statements FrmSet's 添加 runs (type 2), re-registers the
        /// functions as FrmSet does, and opens the screen again so its list shows the model.
        /// </summary>
        void AddModel(string title, string name, string parm, string body)
        {
            Db db = new Db();
            int fvalue = db.FuncId() + 1;
            db.Cmd("Insert into func(title,funcname,funcvalue,sort,exp,use,txt,type) values(@title,@funcname,@funcvalue,@sort,@exp,@use,@txt,@type)");
            db.Parm("title", 50, title);
            db.Parm("funcname", 50, name);
            db.Parm("funcvalue", fvalue);
            db.Parm("sort", name.Length);
            db.Parm("exp", 50, "");
            db.Parm("use", 250, "");
            db.Parm("txt", "");
            db.Parm("type", 2);
            db.Execute();
            db.Cmd("Insert into CustomFunc(id,parm,expression,line) values(@id,@parm,@expression,@line)");
            db.Parm("id", fvalue);
            db.Parm("parm", 50, parm);
            db.Parm("expression", body);
            db.Parm("line", body.Split('\n').Length);
            db.Execute();
            typeof(MainClass).GetMethod("InitFunc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            form = new FrmYuce();
        }

        // The forecast for each point is the mean of the two before it; one point is forecast.
        void RunMovingAverage(string data)
        {
            AddModel("两项移动平均", "ydpj", "a", "y=(a[1],a[1])[&](a[~2])\r\ncheck a,y\r\nreturn y");
            ListBox list = Field<ListBox>("lstModel");
            list.SelectedIndex = list.Items.IndexOf("两项移动平均");
            Field<TextBox>("txtData").Text = data;
            Assert.Null(Handler("btModel_Click"));
        }

        [Fact]
        public void ModelPrintsItsReportAndDrawsBothSeries()
        {
            RunMovingAverage("12 15 11 14 13 16 12 15");
            string s = Field<TextBox>("txtResult").Text;
            Assert.Contains("原始数据：12", s);
            Assert.Contains("模型数据：12", s);
            Assert.Contains("可信程度：", s);
            Assert.Contains("预测数据：13.5", s);
            DataImg[] series = Field<DataImg[]>("series");
            Assert.Equal(2, series.Length);
            Assert.Equal(9, series[1].Value.Count);
            Assert.NotNull(Field<PictureBox>("Pic").Image);
        }

        string Point(int x)
        {
            typeof(FrmYuce).GetMethod("Pic_MouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, new MouseEventArgs(MouseButtons.None, 0, x, 50, 0) });
            return Field<ToolStripStatusLabel>("statusLabel").Text;
        }

        [Fact]
        public void PointingAtTheLastDataPointShowsItsValues()
        {
            RunMovingAverage("12 15 11 14 13 16 12 15");
            // DrawImg spaces the 9 points (w - 60) / 9 apart from x = 30.
            int x = Convert.ToInt32(30 + 7 * (Field<PictureBox>("Pic").Width - 60d) / 9);
            Assert.Equal("第8点  原始数据(8个数据)：15  两项移动平均(ydpj)：14", Point(x));
        }

        [Fact]
        public void ArrowKeyMovesTheChart()
        {
            RunMovingAverage("1 2 3 4 5 6 7 8 9 10 11 12");
            Message m = new Message();
            bool done = (bool)typeof(FrmYuce).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { m, Keys.Right });
            Assert.True(done);
            // The first drawn point is now the second one.
            Assert.StartsWith("第2点", Point(30));
        }
    }
}
