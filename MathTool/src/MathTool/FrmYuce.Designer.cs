using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MathTool.Properties;
namespace MathTool {
	public partial class FrmYuce : MainClass {
		private System.Windows.Forms.ImageList imageListMenu;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.Panel panelMenu;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonSet;
		private System.Windows.Forms.Button buttonForecast;
		private System.Windows.Forms.Button buttonImg;
		private System.Windows.Forms.Button buttonCalc;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.PictureBox Pic;
		private System.Windows.Forms.TextBox txtResult;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtData;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtRound;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtNum;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chk2;
		private System.Windows.Forms.CheckBox chk3;
		private System.Windows.Forms.CheckBox chk5;
		private System.Windows.Forms.CheckBox chk7;
		private System.Windows.Forms.CheckBox chkValue;
		private System.Windows.Forms.Button btComm;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ListBox lstModel;
		private System.Windows.Forms.Button btModel;
		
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmYuce));
			this.imageListMenu = new System.Windows.Forms.ImageList(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panelMenu = new System.Windows.Forms.Panel();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonSet = new System.Windows.Forms.Button();
			this.buttonForecast = new System.Windows.Forms.Button();
			this.buttonImg = new System.Windows.Forms.Button();
			this.buttonCalc = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.Pic = new System.Windows.Forms.PictureBox();
			this.txtResult = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.lstModel = new System.Windows.Forms.ListBox();
			this.btModel = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chk2 = new System.Windows.Forms.CheckBox();
			this.chk3 = new System.Windows.Forms.CheckBox();
			this.chk5 = new System.Windows.Forms.CheckBox();
			this.chk7 = new System.Windows.Forms.CheckBox();
			this.chkValue = new System.Windows.Forms.CheckBox();
			this.btComm = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtData = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtRound = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtNum = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.DT)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.panelMenu.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Pic)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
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
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 431);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(719, 22);
			this.statusStrip1.TabIndex = 0;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusLabel
			// 
			this.statusLabel.BackColor = System.Drawing.Color.Transparent;
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(0, 17);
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
			this.splitContainer1.Panel1.Controls.Add(this.txtResult);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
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
			this.Pic.Size = new System.Drawing.Size(432, 225);
			this.Pic.TabIndex = 0;
			this.Pic.TabStop = false;
			this.Pic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pic_MouseMove);
			// 
			// txtResult
			// 
			this.txtResult.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtResult.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtResult.Location = new System.Drawing.Point(0, 225);
			this.txtResult.Multiline = true;
			this.txtResult.Name = "txtResult";
			this.txtResult.ReadOnly = true;
			this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtResult.Size = new System.Drawing.Size(432, 120);
			this.txtResult.TabIndex = 1;
			this.txtResult.WordWrap = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox3.Controls.Add(this.lstModel);
			this.groupBox3.Controls.Add(this.btModel);
			this.groupBox3.Location = new System.Drawing.Point(3, 215);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(271, 127);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "模型预测";
			// 
			// lstModel
			// 
			this.lstModel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lstModel.FormattingEnabled = true;
			this.lstModel.ItemHeight = 12;
			this.lstModel.Location = new System.Drawing.Point(6, 17);
			this.lstModel.Name = "lstModel";
			this.lstModel.Size = new System.Drawing.Size(196, 100);
			this.lstModel.TabIndex = 0;
			// 
			// btModel
			// 
			this.btModel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btModel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btModel.ForeColor = System.Drawing.Color.DarkMagenta;
			this.btModel.Location = new System.Drawing.Point(215, 17);
			this.btModel.Name = "btModel";
			this.btModel.Size = new System.Drawing.Size(45, 35);
			this.btModel.TabIndex = 1;
			this.btModel.Text = "运行";
			this.btModel.UseVisualStyleBackColor = true;
			this.btModel.Click += new System.EventHandler(this.btModel_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.chk2);
			this.groupBox2.Controls.Add(this.chk3);
			this.groupBox2.Controls.Add(this.chk5);
			this.groupBox2.Controls.Add(this.chk7);
			this.groupBox2.Controls.Add(this.chkValue);
			this.groupBox2.Controls.Add(this.btComm);
			this.groupBox2.Location = new System.Drawing.Point(3, 131);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(271, 80);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "可公度预测";
			// 
			// chk2
			// 
			this.chk2.AutoSize = true;
			this.chk2.Checked = true;
			this.chk2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk2.Location = new System.Drawing.Point(6, 20);
			this.chk2.Name = "chk2";
			this.chk2.Size = new System.Drawing.Size(48, 16);
			this.chk2.TabIndex = 0;
			this.chk2.Text = "二元";
			this.chk2.UseVisualStyleBackColor = true;
			// 
			// chk3
			// 
			this.chk3.AutoSize = true;
			this.chk3.Location = new System.Drawing.Point(66, 20);
			this.chk3.Name = "chk3";
			this.chk3.Size = new System.Drawing.Size(48, 16);
			this.chk3.TabIndex = 1;
			this.chk3.Text = "三元";
			this.chk3.UseVisualStyleBackColor = true;
			// 
			// chk5
			// 
			this.chk5.AutoSize = true;
			this.chk5.Location = new System.Drawing.Point(126, 20);
			this.chk5.Name = "chk5";
			this.chk5.Size = new System.Drawing.Size(48, 16);
			this.chk5.TabIndex = 2;
			this.chk5.Text = "五元";
			this.chk5.UseVisualStyleBackColor = true;
			// 
			// chk7
			// 
			this.chk7.AutoSize = true;
			this.chk7.Location = new System.Drawing.Point(186, 20);
			this.chk7.Name = "chk7";
			this.chk7.Size = new System.Drawing.Size(48, 16);
			this.chk7.TabIndex = 3;
			this.chk7.Text = "七元";
			this.chk7.UseVisualStyleBackColor = true;
			// 
			// chkValue
			// 
			this.chkValue.AutoSize = true;
			this.chkValue.Location = new System.Drawing.Point(6, 50);
			this.chkValue.Name = "chkValue";
			this.chkValue.Size = new System.Drawing.Size(72, 16);
			this.chkValue.TabIndex = 4;
			this.chkValue.Text = "按数值统计";
			this.chkValue.UseVisualStyleBackColor = true;
			// 
			// btComm
			// 
			this.btComm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btComm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btComm.ForeColor = System.Drawing.Color.DarkMagenta;
			this.btComm.Location = new System.Drawing.Point(215, 40);
			this.btComm.Name = "btComm";
			this.btComm.Size = new System.Drawing.Size(45, 35);
			this.btComm.TabIndex = 5;
			this.btComm.Text = "预测";
			this.btComm.UseVisualStyleBackColor = true;
			this.btComm.Click += new System.EventHandler(this.btComm_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.txtData);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtRound);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtNum);
			this.groupBox1.Location = new System.Drawing.Point(3, 1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(271, 126);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "预测数据(数值、日期或时间)";
			// 
			// txtData
			// 
			this.txtData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtData.Location = new System.Drawing.Point(6, 17);
			this.txtData.Multiline = true;
			this.txtData.Name = "txtData";
			this.txtData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtData.Size = new System.Drawing.Size(259, 72);
			this.txtData.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 99);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "误差";
			// 
			// txtRound
			// 
			this.txtRound.Location = new System.Drawing.Point(41, 95);
			this.txtRound.Name = "txtRound";
			this.txtRound.Size = new System.Drawing.Size(58, 21);
			this.txtRound.TabIndex = 2;
			this.txtRound.Text = "0.5";
			this.txtRound.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(120, 99);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "结果数";
			// 
			// txtNum
			// 
			this.txtNum.Location = new System.Drawing.Point(167, 95);
			this.txtNum.Name = "txtNum";
			this.txtNum.Size = new System.Drawing.Size(58, 21);
			this.txtNum.TabIndex = 4;
			this.txtNum.Text = "10";
			this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// FrmYuce
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.ClientSize = new System.Drawing.Size(719, 453);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmYuce";
			this.Text = "超级运算工具";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_End);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmYuce_ResizeEnd);
			((System.ComponentModel.ISupportInitialize)(this.DT)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panelMenu.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Pic)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
