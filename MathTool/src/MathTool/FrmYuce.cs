using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MathTool {
	public partial class FrmYuce : MainClass {

		public FrmYuce() {
			InitializeComponent();
			// The array order matches the screen numbers passed to run; 2 marks this screen.
			Button[] bt = new Button[5];
			bt[0] = buttonCalc;
			bt[1] = buttonImg;
			bt[2] = buttonForecast;
			bt[3] = buttonSet;
			bt[4] = buttonHelp;
			menubg(bt, 2);
			this.ResizeRedraw = true;
			this.Text = Title("数据预测");
			showmodels();
		}

		ColorClass Cr = new ColorClass();
		CommImg ci = new CommImg();
		DrawImg di = new DrawImg();
		DataImg[] series = new DataImg[0];

		/// <summary>
		/// What the picture shows: 0 nothing, 1 the commensurability chart, 2 a model chart.
		/// </summary>
		int mode = 0;
		/// <summary>
		/// Number of real data points of the commensurability chart; later points are forecasts.
		/// </summary>
		int count = 0;

		// funcname of each entry of lstModel, in list order
		List<string> models = new List<string>();

		void buttonCalc_Click(object sender, EventArgs e) {
			run(0);
		}
		void buttonImg_Click(object sender, EventArgs e) {
			run(1);
		}
		void buttonForecast_Click(object sender, EventArgs e) {

		}
		void buttonSet_Click(object sender, EventArgs e) {
			run(3);
		}
		void buttonHelp_Click(object sender, EventArgs e) {
			run(4);
		}
		//运行
		void run(int frm) {
			// Unregistered copies past 150 uses go to screen 3 and open the purchase page instead
			// of the requested screen.
			if (RegInfo.Info.IsReg == 2 && RegInfo.Info.UseCount > 150) {
				frm = 3;
				Open("http://shareware.skycn.com/orderform.php?purtype=unreg&soft_id=SOFT_ID_PLACEHOLDER&userpname_GET=&usermcode_GET=" + RegInfo.Info.MacCode + "&usermail1_GET=");
			}
			Run(frm);
			this.Close();
		}
		//改变大小,重绘图像
		void FrmYuce_ResizeEnd(object sender, EventArgs e) {
			int w = this.Width;
			int h = this.Height;
			// Paint enforces a 728 by 480 minimum size; a zero width or height is left as is.
			if (w > 0 && w < 728) this.Width = 728;
			if (h > 0 && h < 480) this.Height = 480;
			draw();
		}

		void Frm_End(object sender, EventArgs e) {
			EndProc();
		}

		/// <summary>
		/// Lists the forecast models (type 2 functions).
		/// </summary>
		void showmodels() {
			lstModel.Items.Clear();
			models.Clear();
			Db.Cmd("select title,funcname from func where [type]=@type order by [sort] desc");
			Db.Parm("type", 2);
			int n = Db.DataTable(ref DT);
			for (int i = 0; i < n; i++) {
				lstModel.Items.Add(DT.Rows[i][0].ToString());
				// Functions are registered lower-cased by InitFunc.
				models.Add(DT.Rows[i][1].ToString().ToLower());
			}
		}

		/// <summary>
		/// Reads the data box. Returns the StringToData style (0 numbers, 1 times, 3 dates) or -1
		/// after showing why there is nothing to forecast.
		/// </summary>
		int getdata(out double[] data, out DateTime start) {
			start = DateTime.Now;
			data = null;
			string s = txtData.Text;
			Dictionary<int, double> dt;
			int n = StringToData(ref s, out dt, ref start);
			if (n < 0) {
				// -9 leaves s as the input, so it has no message of its own.
				MessageBox.Show(n == -9 ? "日期或时间至少需要3个!" : s);
				return -1;
			}
			if (dt.Count == 0) {
				MessageBox.Show("请输入预测数据!");
				return -1;
			}
			data = new double[dt.Count];
			for (int i = 0; i < data.Length; i++) data[i] = dt[i];
			return n;
		}

		void btComm_Click(object sender, EventArgs e) {
			CheckBox[] cb = { chk2, chk3, chk5, chk7 };
			if (!chk2.Checked && !chk3.Checked && !chk5.Checked && !chk7.Checked) {
				MessageBox.Show("请选择可公度方法!");
				return;
			}
			double[] data;
			DateTime start;
			int style = getdata(out data, out start);
			if (style < 0) return;
			Comm cm = new Comm();
			cm.Round = StringToNum(txtRound.Text);
			cm.Data = data;
			ci.Clear();
			ci.DataStyle = style;
			ci.StartDate = start;
			string txt = "";
			for (int k = 0; k < cb.Length; k++) {
				if (!cb[k].Checked) continue;
				int r;
				if (chkValue.Checked) {
					// By value: each value with its count, no chart.
					switch (k) {
						case 0: r = cm.Comm2ByValue(); break;
						case 1: r = cm.Comm3ByValue(); break;
						case 2: r = cm.Comm5ByValue(); break;
						default: r = cm.Comm7ByValue(); break;
					}
					if (r < 0) continue;
					CommDataByValue cd2 = new CommDataByValue();
					cd2.Y = cm.ValueCounts();
					txt += cb[k].Text + "可公度数值统计\r\n";
					foreach (KeyValuePair<double, int> kv in cd2.Y) {
						// A time or date is written as CommImg writes it.
						string value = style == 0 ? kv.Key.ToString() : ci.DateToString(kv.Key);
						txt += "数值：" + value.PadRight(12, ' ') + "可公度数：" + kv.Value + "\r\n";
					}
					txt += "\r\n";
				} else {
					switch (k) {
						case 0: r = cm.Comm2(); break;
						case 1: r = cm.Comm3(); break;
						case 2: r = cm.Comm5(); break;
						default: r = cm.Comm7(); break;
					}
					if (r < 0) continue;
					// Series index 200-203 names the method in the summary text.
					CommData cd = new CommData();
					int[] index = cm.Index;
					for (int i = 0; i < index.Length; i++) {
						int num;
						cd.T.Add(i, index[i]);
						cd.X.Add(i, cm.Value(index[i], out num));
						cd.Y.Add(i, num);
					}
					cd.index = 200 + k;
					cd.color = Cr.getColor(k + 1);
					ci.Data(cd.index, cd);
				}
			}
			ci.ResultNum = Convert.ToInt32(StringToNum(txtNum.Text));
			count = data.Length;
			statusLabel.Text = "";
			mode = 0;
			for (int k = 200; k < 204; k++) {
				if (ci.CheckIndex(k)) mode = 1;
			}
			draw();
			if (mode == 1) txt = ci.Txt;
			txtResult.Text = txt;
		}

		void btModel_Click(object sender, EventArgs e) {
			int m = lstModel.SelectedIndex;
			if (m < 0) {
				MessageBox.Show("请选择预测模型!");
				return;
			}
			double[] data;
			DateTime start;
			if (getdata(out data, out start) < 0) return;
			// The data goes to the model as the vector ycsj, and the model's values come back in yc.
			string s = "ycsj=" + string.Join(",", data);
			int r = Calc.Calculation(ref s);
			if (r == -1) {
				txtResult.Text = s;
				return;
			}
			s = "yc=" + models[m] + "(ycsj)";
			r = Calc.Calculation(ref s);
			// The text holds what the model printed (its check report) before the result.
			txtResult.Text = s;
			if (r == -1) return;
			double v;
			double[] vs;
			double[,] vss;
			di = new DrawImg();
			di.Type = 1;
			DataImg d0 = new DataImg();
			for (int i = 0; i < data.Length; i++) d0.Value.Add(i, data[i]);
			d0.Title = "原始数据";
			d0.Info = data.Length + "个数据";
			d0.color = Cr.getColor(1);
			di.Data(0, d0);
			series = new DataImg[] { d0 };
			if (Calc.Data.Var.Value("yc", out v, out vs, out vss) == 1) {
				DataImg d1 = new DataImg();
				for (int i = 0; i < vs.Length; i++) d1.Value.Add(i, vs[i]);
				d1.Title = lstModel.Items[m].ToString();
				d1.Info = models[m];
				d1.color = Cr.getColor(3);
				// Only the data series writes the scale labels.
				d1.GridText = 0;
				di.Data(1, d1);
				series = new DataImg[] { d0, d1 };
			}
			mode = 2;
			statusLabel.Text = "";
			draw();
		}

		void draw() {
			if (mode == 0 || Pic.Width < 100 || Pic.Height < 100) {
				Pic.Image = null;
				return;
			}
			Bitmap bmp = new Bitmap(Pic.Width, Pic.Height);
			using (Graphics g = Graphics.FromImage(bmp)) {
				g.Clear(Color.White);
				try {
					if (mode == 1) ci.Draw(g, bmp.Width, bmp.Height, count);
					else di.Draw(g, bmp.Width, bmp.Height);
				} catch {
					// CommImg cannot draw a method that found fewer than two points.
					statusLabel.Text = "数据无法绘图";
				}
			}
			Image old = Pic.Image;
			Pic.Image = bmp;
			if (old != null) old.Dispose();
		}

		/// <summary>
		/// The arrow keys zoom and pan the model chart, unless a text box is being edited.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if (mode == 2 && !(ActiveControl is TextBox)) {
				switch (keyData) {
					case Keys.Up: di.KeyUp(); draw(); return true;
					case Keys.Down: di.KeyDown(); draw(); return true;
					case Keys.Left: di.KeyLeft(); draw(); return true;
					case Keys.Right: di.KeyRight(); draw(); return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Pointing at a point of the model chart shows its value in every series that has it.
		/// </summary>
		void Pic_MouseMove(object sender, MouseEventArgs e) {
			if (mode != 2) return;
			int pos = -1;
			// Pos needs the exact pixel column, so a few columns around the pointer are tried.
			for (int i = 0; i < 4 && pos < 0; i++) {
				pos = di.Pos(e.X - i);
				if (pos < 0) pos = di.Pos(e.X + i);
			}
			if (pos < 0) return;
			string s = "第" + (pos + 1) + "点";
			for (int i = 0; i < series.Length; i++) {
				if (series[i].Value.ContainsKey(pos)) {
					s += "  " + di.Title(i) + "(" + di.Info(i) + ")：" + di.Value(i, pos);
				}
			}
			statusLabel.Text = s;
		}
	}
}
