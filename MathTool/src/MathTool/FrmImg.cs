/*
 * Plots functions typed into txtImg. btDraw_Click runs the text through FUNC.Replace and
 * Equation.Fscan to get x/y points, hands them to the ImgDraw field dw, and lists each curve in
 * ListView1. LV keeps list rows aligned with dw's indices. Slider scrolls, check toggles and form
 * paints all end in draw(), which copies the four trackbar values into dw before rendering into
 * Pic.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DataLib;
using Expression;

namespace MathTool {
	public partial class FrmImg : MainClass {

		public FrmImg() {
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// The 1 passed to menubg is buttonImg's position in this array.
			Button[] bt = new Button[5];
			bt[0] = buttonCalc;
			bt[1] = buttonImg;
			bt[2] = buttonForecast;
			bt[3] = buttonSet;
			bt[4] = buttonHelp;
			menubg(bt, 1);
			this.ResizeRedraw = true;
			ListView1.View = View.List;
			ListView1.MultiSelect = true;
			ListView1.FullRowSelect = true;
			ListView1.CheckBoxes = true;
			ListView1.GridLines = true;
			ListView1.ItemChecked += new ItemCheckedEventHandler(ListView1_ItemChecked);
			ListView1.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(ListView1_ItemSelectionChanged);
			checkBox2.CheckedChanged += new EventHandler(checkBox2_CheckedChanged);
			this.Text = Title("函数图像");
		}

		ColorClass Cr = new ColorClass();

		/// <summary>
		/// Maps a ListView1 row to the index dw.Data returned. Keys run 0..Count-1 because each
		/// entry uses LV.Count as its key, and ListView1_ItemChecked relies on that.
		/// </summary>
		Dictionary<int,int> LV = new Dictionary<int, int>();

		/// <summary>
		/// Stays false while btDraw_Click rebuilds the list, so the ItemChecked events fired by
		/// setting Checked there neither write back into dw nor redraw.
		/// </summary>
		bool isdraw = false;

		void checkBox1_CheckedChanged(object sender, EventArgs e) {
			if (checkBox1.CheckState == CheckState.Unchecked) {
				tx2.Enabled = true;
				tx1.Enabled = true;
			} else {
				tx2.Enabled = false;
				tx1.Enabled = false;
			}
		}

		void checkBox2_CheckedChanged(object sender, EventArgs e) {
			if (checkBox2.CheckState == CheckState.Unchecked) {
				dw.ScaleType = 0;
			} else {
				dw.ScaleType = 1;
			}
		}

		/// <summary>
		/// With scaling locked, Sh follows Sw; moving Sw to 15 sets Sh to 15 too.
		/// </summary>
		void Sw_Scroll(object sender, EventArgs e) {
			if (checkBox2.CheckState == CheckState.Checked) {
				Sh.Value = Sw.Value;
			}
			draw();
		}

		void Sh_Scroll(object sender, EventArgs e) {
			if (checkBox2.CheckState == CheckState.Checked) {
				Sw.Value = Sh.Value;
			}
			draw();
		}

		void Mx_Scroll(object sender, EventArgs e) {
			draw();
		}

		void My_Scroll(object sender, EventArgs e) {
			draw();
		}

		void buttonCalc_Click(object sender, EventArgs e) {
			run(0);
		}
		void buttonImg_Click(object sender, EventArgs e) {

		}
		void buttonForecast_Click(object sender, EventArgs e) {
			run(2);
		}
		void buttonSet_Click(object sender, EventArgs e) {
			run(3);
		}
		void buttonHelp_Click(object sender, EventArgs e) {
			run(4);
		}
		//运行
		void run(int frm) {
			// When IsReg is 2 and UseCount exceeds 150, the requested form becomes 3 and a page
			// carrying MacCode is opened.
			if (RegInfo.Info.IsReg == 2 && RegInfo.Info.UseCount > 150) {
				frm = 3;
				Open("http://shareware.skycn.com/orderform.php?purtype=unreg&soft_id=SOFT_ID_PLACEHOLDER&userpname_GET=&usermcode_GET=" + RegInfo.Info.MacCode + "&usermail1_GET=");
			}
			Run(frm);
			this.Close();
		}
		//改变大小,重绘图像
		void FrmImg_ResizeEnd(object sender, EventArgs e) {
			// Wired to Paint. It keeps the window at least 728×480 when a dimension is positive
			// but smaller, so a width of 600 becomes 728, then redraws.
			int w = this.Width;
			int h = this.Height;
			if (w > 0 && w < 728) this.Width = 728;
			if (h > 0 && h < 480) this.Height = 480;
			draw();
		}

		void Frm_End(object sender, EventArgs e) {
			EndProc();
		}

		void btDraw_Click(object sender, EventArgs e) {
			string fx = txtImg.Text;
			if (fx.Length > 0) {
				// Duplicates are checked against the raw text, before spaces are collapsed.
				foreach (int index in dw.Index) {
					if (dw.GetData(index).Txt == fx) {
						MessageBox.Show("此图像已存在!");
						return;
					}
				}
				double x1 = 0, x2 = 0;
				// If either bound fails to parse, both fall back to 0.
				try {
					x1 = Convert.ToDouble(tx1.Text);
					x2 = Convert.ToDouble(tx2.Text);
				} catch {
					x1 = 0;
					x2 = 0;
				}
				Equation eq = new Equation(new DataLib.DB());
				DataLib.FUNC fn = new FUNC();
				// Runs of two or more spaces collapse to one before FUNC.Replace and Fscan see the
				// text.
				Regex reg = new Regex(@" {2,}", RegexOptions.Compiled);
				fx = reg.Replace(fx, " ").Trim();
				fx = fn.Replace(fx);

				int r = eq.Fscan(ref fx, x1, x2, true);
				// Fscan leaves its points in eq.xy. They are copied into parallel arrays in the
				// dictionary's enumeration order.
				Dictionary<double, double> dt = eq.xy;
				if (dt.Count > 0) {
					int Len = dt.Count, i = 0;
					double[] xd = new double[Len], yd = new double[Len];
					foreach (double dx in dt.Keys) {
						xd[i] = dx;
						yd[i] = dt[dx];
						i++;
					}
					r = dw.Data(xd, yd, txtImg.Text);
					// A negative result from dw.Data aborts before LV or the list change.
					if (r < 0) return;
					LV.Add(LV.Count, r);
					txtImg.Text = "";

					// Colour is picked by r + 1, so the curve at index 0 gets getColor(1).
					dw.setColor(r, Cr.getColor(r + 1));
				}
				isdraw = false;
				// Rebuilt from LV so that row i always shows dw.GetData(LV[i]).
				ListView1.Clear();
				foreach (int index in LV.Keys) {
					ListView1.Items.Add(dw.GetData(LV[index]).Txt);
					ListView1.Items[index].Checked = dw.GetData(LV[index]).isdraw;
					ListView1.Items[index].ForeColor = dw.GetData(LV[index]).color;
				}
				draw();
				isdraw = true;
			} else {
				MessageBox.Show("请输入图像表达式!");
			}
		}

		void btClear_Click(object sender, EventArgs e) {
			ListView1.Clear();
			dw.Clear(Pic);
			LV.Clear();
		}

		ImgDraw dw = new ImgDraw();

		void ListView1_ItemChecked(object sender, EventArgs e) {
			if (isdraw) {
				for (int i = 0; i < LV.Count; i++) {
					// Copies every row's check state, not just the changed one, into that curve's
					// isdraw flag.
					dw.GetData(LV[i]).isdraw = ListView1.Items[i].Checked;
				}
				draw();
			}
		}

		void ListView1_ItemSelectionChanged(object sender, EventArgs e) {
			foreach (ListViewItem I in ListView1.SelectedItems) {
				txtImg.Text = I.Text;
			}
		}

		void draw() {
			showbox();
			dw.DetaW = Sw.Value;
			// The vertical sliders are inverted. Sh at 15 of 20 gives DetaH 5, and My at 50 of 100
			// gives DetaY 50.
			dw.DetaH = Sh.Maximum - Sh.Value;
			dw.DetaX = Mx.Value;
			dw.DetaY = My.Maximum - My.Value;
			dw.Draw(Pic);
		}

		void btSave_Click(object sender, EventArgs e) {
			sfd.AddExtension = true;
			sfd.CheckPathExists = true;
			sfd.DefaultExt = "jpg";
			sfd.Filter = "jpg|*.jpg|gif|*.gif|png|*.png|bmp|*.bmp";
			if (sfd.ShowDialog() != DialogResult.OK) return;
			// Uses the trackbar values from the last draw(), since they are not recopied here.
			dw.Draw(Pic,sfd.FileName);
		}
	}
}
