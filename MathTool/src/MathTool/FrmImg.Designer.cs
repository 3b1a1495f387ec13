using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MathTool.Properties;
namespace MathTool {
	public partial class FrmImg : MainClass {
		private System.Windows.Forms.ImageList imageListMenu;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Panel panelMenu;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonSet;
		private System.Windows.Forms.Button buttonForecast;
		private System.Windows.Forms.Button buttonImg;
		private System.Windows.Forms.Button buttonCalc;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PictureBox Pic;
		private System.Windows.Forms.TextBox txtImg;
		private System.Windows.Forms.Button btDraw;
		private System.Windows.Forms.TextBox tx2;
		private System.Windows.Forms.TextBox tx1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Button btSave;
		private System.Windows.Forms.ListView ListView1;
		private System.Windows.Forms.Button btClear;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.TrackBar Mx;
		private System.Windows.Forms.TrackBar Sh;
		private System.Windows.Forms.TrackBar My;
		private System.Windows.Forms.TrackBar Sw;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.SaveFileDialog sfd;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImg));
			this.imageListMenu = new System.Windows.Forms.ImageList(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panelMenu = new System.Windows.Forms.Panel();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonSet = new System.Windows.Forms.Button();
			this.buttonForecast = new System.Windows.Forms.Button();
			this.buttonImg = new System.Windows.Forms.Button();
			this.buttonCalc = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.Pic = new System.Windows.Forms.PictureBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ListView1 = new System.Windows.Forms.ListView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Sh = new System.Windows.Forms.TrackBar();
			this.My = new System.Windows.Forms.TrackBar();
			this.Sw = new System.Windows.Forms.TrackBar();
			this.Mx = new System.Windows.Forms.TrackBar();
			this.btClear = new System.Windows.Forms.Button();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.btSave = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.tx1 = new System.Windows.Forms.TextBox();
			this.tx2 = new System.Windows.Forms.TextBox();
			this.btDraw = new System.Windows.Forms.Button();
			this.txtImg = new System.Windows.Forms.TextBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.DT)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.panelMenu.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Sh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.My)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Mx)).BeginInit();
			this.SuspendLayout();
			// 
			// imageListMenu
			// 
			this.imageListMenu.Images.AddStrip(new System.Drawing.Bitmap(160, 16)); // ten blank images: the .resx has no ImageListStreamer, which Mono cannot write
			this.imageListMenu.TransparentColor = System.Drawing.Color.Lime;
			this.imageListMenu.Images.SetKeyName(0, "10.gif");
			this.imageListMenu.Images.SetKeyName(1, "11.gif");
			this.imageListMenu.Images.SetKeyName(2, "21.gif");
			this.imageListMenu.Images.SetKeyName(3, "20.gif");
			this.imageListMenu.Images.SetKeyName(4, "31.gif");
			this.imageListMenu.Images.SetKeyName(5, "30.gif");
			this.imageListMenu.Images.SetKeyName(6, "51.gif");
			this.imageListMenu.Images.SetKeyName(7, "50.gif");
			this.imageListMenu.Images.SetKeyName(8, "41.gif");
			this.imageListMenu.Images.SetKeyName(9, "40.gif");
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.panelMenu, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(719, 453);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// panelMenu
			// 
			this.panelMenu.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelMenu.BackgroundImage")));
			this.panelMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelMenu.Controls.Add(this.buttonHelp);
			this.panelMenu.Controls.Add(this.buttonSet);
			this.panelMenu.Controls.Add(this.buttonForecast);
			this.panelMenu.Controls.Add(this.buttonImg);
			this.panelMenu.Controls.Add(this.buttonCalc);
			this.panelMenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMenu.Location = new System.Drawing.Point(3, 3);
			this.panelMenu.Name = "panelMenu";
			this.panelMenu.Size = new System.Drawing.Size(713, 70);
			this.panelMenu.TabIndex = 8;
			// 
			// buttonHelp
			// 
			this.buttonHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonHelp.BackColor = System.Drawing.Color.Ivory;
			this.buttonHelp.CausesValidation = false;
			this.buttonHelp.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonHelp.FlatAppearance.BorderSize = 0;
			this.buttonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.buttonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonHelp.ForeColor = System.Drawing.SystemColors.Control;
			this.buttonHelp.ImageIndex = 0;
			this.buttonHelp.ImageList = this.imageListMenu;
			this.buttonHelp.Location = new System.Drawing.Point(616, 4);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(59, 59);
			this.buttonHelp.TabIndex = 9;
			this.buttonHelp.UseVisualStyleBackColor = false;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonSet
			// 
			this.buttonSet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonSet.BackColor = System.Drawing.Color.LightYellow;
			this.buttonSet.CausesValidation = false;
			this.buttonSet.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonSet.FlatAppearance.BorderSize = 0;
			this.buttonSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.buttonSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.buttonSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSet.ForeColor = System.Drawing.SystemColors.Control;
			this.buttonSet.ImageIndex = 0;
			this.buttonSet.ImageList = this.imageListMenu;
			this.buttonSet.Location = new System.Drawing.Point(483, 4);
			this.buttonSet.Name = "buttonSet";
			this.buttonSet.Size = new System.Drawing.Size(59, 59);
			this.buttonSet.TabIndex = 8;
			this.buttonSet.UseVisualStyleBackColor = false;
			this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
			// 
			// buttonForecast
			// 
			this.buttonForecast.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonForecast.BackColor = System.Drawing.Color.LightYellow;
			this.buttonForecast.CausesValidation = false;
			this.buttonForecast.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonForecast.FlatAppearance.BorderSize = 0;
			this.buttonForecast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.buttonForecast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.buttonForecast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonForecast.ForeColor = System.Drawing.SystemColors.Control;
			this.buttonForecast.ImageIndex = 0;
			this.buttonForecast.ImageList = this.imageListMenu;
			this.buttonForecast.Location = new System.Drawing.Point(346, 4);
			this.buttonForecast.Name = "buttonForecast";
			this.buttonForecast.Size = new System.Drawing.Size(59, 59);
			this.buttonForecast.TabIndex = 7;
			this.buttonForecast.UseVisualStyleBackColor = false;
			this.buttonForecast.Click += new System.EventHandler(this.buttonForecast_Click);
			// 
			// buttonImg
			// 
			this.buttonImg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonImg.BackColor = System.Drawing.Color.LightYellow;
			this.buttonImg.CausesValidation = false;
			this.buttonImg.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonImg.FlatAppearance.BorderSize = 0;
			this.buttonImg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.buttonImg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.buttonImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonImg.ForeColor = System.Drawing.SystemColors.Control;
			this.buttonImg.ImageIndex = 0;
			this.buttonImg.ImageList = this.imageListMenu;
			this.buttonImg.Location = new System.Drawing.Point(214, 4);
			this.buttonImg.Name = "buttonImg";
			this.buttonImg.Size = new System.Drawing.Size(59, 59);
			this.buttonImg.TabIndex = 6;
			this.buttonImg.UseVisualStyleBackColor = false;
			this.buttonImg.Click += new System.EventHandler(this.buttonImg_Click);
			// 
			// buttonCalc
			// 
			this.buttonCalc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonCalc.BackColor = System.Drawing.Color.LightYellow;
			this.buttonCalc.CausesValidation = false;
			this.buttonCalc.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonCalc.FlatAppearance.BorderSize = 0;
			this.buttonCalc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.buttonCalc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.buttonCalc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCalc.ForeColor = System.Drawing.SystemColors.Control;
			this.buttonCalc.ImageIndex = 0;
			this.buttonCalc.ImageList = this.imageListMenu;
			this.buttonCalc.Location = new System.Drawing.Point(86, 4);
			this.buttonCalc.Name = "buttonCalc";
			this.buttonCalc.Size = new System.Drawing.Size(59, 59);
			this.buttonCalc.TabIndex = 5;
			this.buttonCalc.UseVisualStyleBackColor = false;
			this.buttonCalc.Click += new System.EventHandler(this.buttonCalc_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.BackgroundImage = MathTool.Properties.Resources.bg0;
			this.statusStrip1.Location = new System.Drawing.Point(0, 431);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(719, 22);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Location = new System.Drawing.Point(3, 79);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.Pic);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
			this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
			this.splitContainer1.Size = new System.Drawing.Size(713, 345);
			this.splitContainer1.SplitterDistance = 432;
			this.splitContainer1.TabIndex = 9;
			// 
			// Pic
			// 
			this.Pic.BackColor = System.Drawing.Color.White;
			this.Pic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Pic.Location = new System.Drawing.Point(0, 0);
			this.Pic.Name = "Pic";
			this.Pic.Size = new System.Drawing.Size(432, 345);
			this.Pic.TabIndex = 0;
			this.Pic.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.ListView1);
			this.groupBox2.Location = new System.Drawing.Point(3, 199);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(271, 143);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// ListView1
			// 
			this.ListView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListView1.Location = new System.Drawing.Point(3, 17);
			this.ListView1.Name = "ListView1";
			this.ListView1.Size = new System.Drawing.Size(265, 123);
			this.ListView1.TabIndex = 0;
			this.ListView1.UseCompatibleStateImageBehavior = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.Sh);
			this.groupBox1.Controls.Add(this.My);
			this.groupBox1.Controls.Add(this.Sw);
			this.groupBox1.Controls.Add(this.Mx);
			this.groupBox1.Controls.Add(this.btClear);
			this.groupBox1.Controls.Add(this.checkBox2);
			this.groupBox1.Controls.Add(this.btSave);
			this.groupBox1.Controls.Add(this.checkBox1);
			this.groupBox1.Controls.Add(this.tx1);
			this.groupBox1.Controls.Add(this.tx2);
			this.groupBox1.Controls.Add(this.btDraw);
			this.groupBox1.Controls.Add(this.txtImg);
			this.groupBox1.Location = new System.Drawing.Point(3, 1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(271, 192);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "图像解析式";
			// 
			// Sh
			// 
			this.Sh.BackColor = System.Drawing.Color.ForestGreen;
			this.Sh.LargeChange = 1;
			this.Sh.Location = new System.Drawing.Point(221, 56);
			this.Sh.Maximum = 20;
			this.Sh.MaximumSize = new System.Drawing.Size(40, 200);
			this.Sh.Minimum = 1;
			this.Sh.Name = "Sh";
			this.Sh.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.Sh.Size = new System.Drawing.Size(42, 125);
			this.Sh.TabIndex = 26;
			this.Sh.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.Sh.Value = 10;
			this.Sh.Scroll += new System.EventHandler(this.Sh_Scroll);
			// 
			// My
			// 
			this.My.BackColor = System.Drawing.Color.ForestGreen;
			this.My.LargeChange = 1;
			this.My.Location = new System.Drawing.Point(199, 56);
			this.My.Maximum = 100;
			this.My.MaximumSize = new System.Drawing.Size(40, 200);
			this.My.Minimum = 1;
			this.My.Name = "My";
			this.My.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.My.Size = new System.Drawing.Size(42, 125);
			this.My.TabIndex = 25;
			this.My.TickStyle = System.Windows.Forms.TickStyle.None;
			this.My.Value = 50;
			this.My.Scroll += new System.EventHandler(this.My_Scroll);
			// 
			// Sw
			// 
			this.Sw.BackColor = System.Drawing.Color.ForestGreen;
			this.Sw.LargeChange = 1;
			this.Sw.Location = new System.Drawing.Point(66, 136);
			this.Sw.Maximum = 20;
			this.Sw.MaximumSize = new System.Drawing.Size(120, 40);
			this.Sw.Minimum = 1;
			this.Sw.Name = "Sw";
			this.Sw.Size = new System.Drawing.Size(120, 42);
			this.Sw.TabIndex = 24;
			this.Sw.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.Sw.Value = 10;
			this.Sw.Scroll += new System.EventHandler(this.Sw_Scroll);
			// 
			// Mx
			// 
			this.Mx.BackColor = System.Drawing.Color.ForestGreen;
			this.Mx.LargeChange = 1;
			this.Mx.Location = new System.Drawing.Point(66, 115);
			this.Mx.Maximum = 100;
			this.Mx.MaximumSize = new System.Drawing.Size(120, 40);
			this.Mx.Minimum = 1;
			this.Mx.Name = "Mx";
			this.Mx.Size = new System.Drawing.Size(120, 42);
			this.Mx.TabIndex = 23;
			this.Mx.TickStyle = System.Windows.Forms.TickStyle.None;
			this.Mx.Value = 50;
			this.Mx.Scroll += new System.EventHandler(this.Mx_Scroll);
			// 
			// btClear
			// 
			this.btClear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btClear.ForeColor = System.Drawing.Color.DarkMagenta;
			this.btClear.Location = new System.Drawing.Point(6, 140);
			this.btClear.Name = "btClear";
			this.btClear.Size = new System.Drawing.Size(45, 35);
			this.btClear.TabIndex = 22;
			this.btClear.Text = "清空";
			this.btClear.UseVisualStyleBackColor = true;
			this.btClear.Click += new System.EventHandler(this.btClear_Click);
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox2.Location = new System.Drawing.Point(67, 95);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.checkBox2.Size = new System.Drawing.Size(96, 16);
			this.checkBox2.TabIndex = 21;
			this.checkBox2.Text = "约束缩放比例";
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// btSave
			// 
			this.btSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btSave.ForeColor = System.Drawing.Color.DarkMagenta;
			this.btSave.Location = new System.Drawing.Point(6, 104);
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(45, 35);
			this.btSave.TabIndex = 19;
			this.btSave.Text = "保存";
			this.btSave.UseVisualStyleBackColor = true;
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(66, 53);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(120, 16);
			this.checkBox1.TabIndex = 14;
			this.checkBox1.Text = "自动选取图像区间";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.Click += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// tx1
			// 
			this.tx1.Enabled = false;
			this.tx1.Location = new System.Drawing.Point(67, 71);
			this.tx1.Name = "tx1";
			this.tx1.Size = new System.Drawing.Size(58, 21);
			this.tx1.TabIndex = 13;
			this.tx1.Text = "0";
			this.tx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tx2
			// 
			this.tx2.Enabled = false;
			this.tx2.Location = new System.Drawing.Point(131, 70);
			this.tx2.Name = "tx2";
			this.tx2.Size = new System.Drawing.Size(56, 21);
			this.tx2.TabIndex = 11;
			this.tx2.Text = "0";
			this.tx2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btDraw
			// 
			this.btDraw.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btDraw.ForeColor = System.Drawing.Color.DarkMagenta;
			this.btDraw.Location = new System.Drawing.Point(6, 68);
			this.btDraw.Name = "btDraw";
			this.btDraw.Size = new System.Drawing.Size(45, 35);
			this.btDraw.TabIndex = 5;
			this.btDraw.Text = "画图";
			this.btDraw.UseVisualStyleBackColor = true;
			this.btDraw.Click += new System.EventHandler(this.btDraw_Click);
			// 
			// txtImg
			// 
			this.txtImg.Location = new System.Drawing.Point(4, 17);
			this.txtImg.Multiline = true;
			this.txtImg.Name = "txtImg";
			this.txtImg.Size = new System.Drawing.Size(261, 32);
			this.txtImg.TabIndex = 0;
			// 
			// FrmImg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.ClientSize = new System.Drawing.Size(719, 453);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmImg";
			this.Text = "超级运算工具";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_End);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmImg_ResizeEnd);
			((System.ComponentModel.ISupportInitialize)(this.DT)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panelMenu.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Pic)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Sh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.My)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Mx)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
