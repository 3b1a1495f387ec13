using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// The forecast screen: FrmYuce's handlers driven with typed data.
    /// </summary>
    public class YuceTests : ScreenTest<FrmYuce>
    {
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
            Invoke(name, form, e ?? EventArgs.Empty);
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
        public void SevenCountsEachCombinationOnce()
        {
            // In 1..7 each value is its position plus one, so every combination of four added and
            // three subtracted values lands in one bin per position.
            string s = Comm("1 2 3 4 5 6 7", "chk7");
            Assert.StartsWith("七元可公度预测结果\r\n预测序号：8 ", s);
            Assert.Contains("\r\n可公度数：217       200       190 ", s);
            Field<CheckBox>("chkValue").Checked = true;
            s = Comm("1 2 3 4 5 6 7", "chk7");
            Assert.StartsWith("七元可公度数值统计\r\n数值：1           可公度数：206\r\n", s);
            Assert.Contains("数值：7           可公度数：206\r\n", s);
        }

        [Fact]
        public void EqualCountsOrValuesAreDrawn()
        {
            // Every position of 0 1 has one combination.
            Assert.StartsWith("二元可公度预测结果\r\n预测序号：3 ", Comm("0 1", "chk2"));
            Assert.Equal("", Field<ToolStripStatusLabel>("statusLabel").Text);
            RunMovingAverage("5 5 5 5 5 5");
            Assert.Equal("", Field<ToolStripStatusLabel>("statusLabel").Text);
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

        // The forecast for each point is the mean of the two before it; one point is forecast.
        void RunMovingAverage(string data)
        {
            AddFunc("两项移动平均", "ydpj", "a", "y=(a[1],a[1])[&](a[~2])\r\ncheck a,y\r\nreturn y", 2);
            form = new FrmYuce();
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
            Invoke("Pic_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, x, 50, 0));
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

        /// <summary>
        /// Whether the chart has a pixel of series' colour in column x above the labels.
        /// </summary>
        bool Drawn(DataImg series, int x)
        {
            Bitmap bmp = (Bitmap)Field<PictureBox>("Pic").Image;
            for (int y = 0; y < bmp.Height - 30; y++)
                if (bmp.GetPixel(x, y).ToArgb() == series.color.ToArgb()) return true;
            return false;
        }

        [Fact]
        public void ArrowUpNarrowsTheChartAtBothEnds()
        {
            RunMovingAverage("1 2 3 4 5 6 7 8 9 10 11 12");
            DataImg model = Field<DataImg[]>("series")[1];
            // The 13 points lie (w - 60) / 13 apart from x = 30; the last is the forecast.
            double wx = (Field<PictureBox>("Pic").Width - 60d) / 13;
            Assert.True(Drawn(model, Convert.ToInt32(30 + 12 * wx)));
            Invoke("ProcessCmdKey", new Message(), Keys.Up);
            // Points 2 to 12 are drawn from x = 30.
            Assert.True(Drawn(model, Convert.ToInt32(30 + 10 * wx)));
            Assert.False(Drawn(model, Convert.ToInt32(30 + 11 * wx)));
        }

        [Fact]
        public void ArrowKeyMovesTheChart()
        {
            RunMovingAverage("1 2 3 4 5 6 7 8 9 10 11 12");
            Message m = new Message();
            bool done = (bool)Invoke("ProcessCmdKey", m, Keys.Right);
            Assert.True(done);
            // The first drawn point is now the second one.
            Assert.StartsWith("第2点", Point(30));
        }
    }
}
