namespace MathTool
{
    partial class FrmSet
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.Windows.Forms.ImageList imageListMenu;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSet));
            this.imageListMenu = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonForecast = new System.Windows.Forms.Button();
            this.buttonImg = new System.Windows.Forms.Button();
            this.buttonCalc = new System.Windows.Forms.Button();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageReg = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnQQ = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnBank = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tUser = new System.Windows.Forms.TextBox();
            this.tMail = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnNewHua = new System.Windows.Forms.Button();
            this.btnSkycn = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnNote = new System.Windows.Forms.Button();
            this.tNote = new System.Windows.Forms.TextBox();
            this.tMac = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btReg = new System.Windows.Forms.Button();
            this.tReg = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tabPageFunc = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPageFuncList = new System.Windows.Forms.TabPage();
            this.textBoxFuncExp = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonFunc = new System.Windows.Forms.Button();
            this.textBoxFuncUse = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxFuncLogo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxFuncEdit = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listViewFunc = new System.Windows.Forms.ListView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageFuncAdd = new System.Windows.Forms.TabPage();
            this.cmbtype = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.buttonFuncClear = new System.Windows.Forms.Button();
            this.textBoxFuncNewBody = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBoxFuncNewParm = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxFuncNewHelp = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxFuncNewExp = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonFuncNew = new System.Windows.Forms.Button();
            this.textBoxFuncNewUse = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxFuncNewLogo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxFuncNewName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPageOp = new System.Windows.Forms.TabPage();
            this.tabControl4 = new System.Windows.Forms.TabControl();
            this.tabPageOpList = new System.Windows.Forms.TabPage();
            this.buttonOpClear = new System.Windows.Forms.Button();
            this.textBoxOpExp = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.buttonOp = new System.Windows.Forms.Button();
            this.textBoxOpUse = new System.Windows.Forms.TextBox();
            this.textBoxOpLogo = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxOpTitle = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.listViewOp = new System.Windows.Forms.ListView();
            this.tabPageConst = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPageConstList = new System.Windows.Forms.TabPage();
            this.buttonConstClear = new System.Windows.Forms.Button();
            this.textBoxConstEditExp = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.buttonConst = new System.Windows.Forms.Button();
            this.textBoxConstEditValue = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxConstEditLogo = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxConstEditName = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.listViewConst = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DT)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageReg.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPageFunc.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPageFuncList.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.tabPageFuncAdd.SuspendLayout();
            this.tabPageOp.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabPageOpList.SuspendLayout();
            this.tabPageConst.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPageConstList.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.statusStrip2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(914, 756);
            this.tableLayoutPanel1.TabIndex = 2;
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
            this.panelMenu.Size = new System.Drawing.Size(908, 70);
            this.panelMenu.TabIndex = 8;
            // 
            // buttonHelp
            // 
            this.buttonHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonHelp.BackColor = System.Drawing.Color.Ivory;
            this.buttonHelp.CausesValidation = false;
            this.buttonHelp.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.buttonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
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
            this.buttonSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.buttonSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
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
            this.buttonForecast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.buttonForecast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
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
            this.buttonImg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.buttonImg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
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
            this.buttonCalc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.buttonCalc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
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
            // statusStrip2
            // 
            this.statusStrip2.BackgroundImage = global::MathTool.Properties.Resources.bg0;
            this.statusStrip2.Location = new System.Drawing.Point(0, 734);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(914, 22);
            this.statusStrip2.TabIndex = 0;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tabControl1);
            this.groupBox1.Location = new System.Drawing.Point(3, 79);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(908, 648);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageReg);
            this.tabControl1.Controls.Add(this.tabPageFunc);
            this.tabControl1.Controls.Add(this.tabPageOp);
            this.tabControl1.Controls.Add(this.tabPageConst);
            this.tabControl1.Location = new System.Drawing.Point(3, 13);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(902, 628);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageReg
            // 
            this.tabPageReg.Controls.Add(this.groupBox8);
            this.tabPageReg.Controls.Add(this.groupBox3);
            this.tabPageReg.Controls.Add(this.groupBox2);
            this.tabPageReg.Controls.Add(this.tMac);
            this.tabPageReg.Controls.Add(this.label21);
            this.tabPageReg.Controls.Add(this.textBox1);
            this.tabPageReg.Controls.Add(this.btReg);
            this.tabPageReg.Controls.Add(this.tReg);
            this.tabPageReg.Controls.Add(this.label19);
            this.tabPageReg.Location = new System.Drawing.Point(4, 21);
            this.tabPageReg.Name = "tabPageReg";
            this.tabPageReg.Size = new System.Drawing.Size(894, 603);
            this.tabPageReg.TabIndex = 3;
            this.tabPageReg.Text = "注册";
            this.tabPageReg.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.textBox5);
            this.groupBox8.Location = new System.Drawing.Point(528, 25);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(350, 199);
            this.groupBox8.TabIndex = 10;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "使用协议";
            // 
            // textBox5
            // 
            this.textBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox5.Location = new System.Drawing.Point(3, 17);
            this.textBox5.Multiline = true;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(344, 179);
            this.textBox5.TabIndex = 0;
            this.textBox5.Text = resources.GetString("textBox5.Text");
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.Controls.Add(this.textBox4);
            this.groupBox3.Controls.Add(this.groupBox7);
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Location = new System.Drawing.Point(38, 231);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(468, 359);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "如何获取注册码";
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.SystemColors.Control;
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox4.ForeColor = System.Drawing.Color.Red;
            this.textBox4.Location = new System.Drawing.Point(15, 312);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(447, 54);
            this.textBox4.TabIndex = 10;
            this.textBox4.Text = "联系电话:00000000000\r\n      QQ:00000000\r\n     msn:contact@mail.example\r\n   email:" +
    "support@mail.example sales@mail.example";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnQQ);
            this.groupBox7.Controls.Add(this.textBox3);
            this.groupBox7.Location = new System.Drawing.Point(15, 252);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(447, 51);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "3.财富通支付";
            // 
            // btnQQ
            // 
            this.btnQQ.Location = new System.Drawing.Point(251, 21);
            this.btnQQ.Name = "btnQQ";
            this.btnQQ.Size = new System.Drawing.Size(190, 23);
            this.btnQQ.TabIndex = 9;
            this.btnQQ.Text = "已支付到此帐号";
            this.btnQQ.UseVisualStyleBackColor = true;
            this.btnQQ.Click += new System.EventHandler(this.btnQQ_Click);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(6, 21);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(234, 21);
            this.textBox3.TabIndex = 0;
            this.textBox3.Text = "财付通帐号:00000000";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnBank);
            this.groupBox6.Controls.Add(this.textBox2);
            this.groupBox6.Location = new System.Drawing.Point(15, 168);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(447, 78);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "2.银行汇款";
            // 
            // btnBank
            // 
            this.btnBank.Location = new System.Drawing.Point(251, 23);
            this.btnBank.Name = "btnBank";
            this.btnBank.Size = new System.Drawing.Size(190, 47);
            this.btnBank.TabIndex = 7;
            this.btnBank.Text = "已汇款到此帐号";
            this.btnBank.UseVisualStyleBackColor = true;
            this.btnBank.Click += new System.EventHandler(this.btnBank_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(6, 22);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(234, 48);
            this.textBox2.TabIndex = 6;
            this.textBox2.Text = "银行汇款:示例银行示例支行\r\n银行帐号:0000000000000000000\r\n帐号户名:张三";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.tUser);
            this.groupBox5.Controls.Add(this.tMail);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Location = new System.Drawing.Point(15, 20);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(447, 70);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "填写注册信息";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 21);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 7;
            this.label22.Text = "你的姓名";
            // 
            // tUser
            // 
            this.tUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tUser.Location = new System.Drawing.Point(69, 18);
            this.tUser.Multiline = true;
            this.tUser.Name = "tUser";
            this.tUser.Size = new System.Drawing.Size(372, 21);
            this.tUser.TabIndex = 6;
            // 
            // tMail
            // 
            this.tMail.Location = new System.Drawing.Point(69, 44);
            this.tMail.Name = "tMail";
            this.tMail.Size = new System.Drawing.Size(372, 21);
            this.tMail.TabIndex = 5;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 47);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 4;
            this.label20.Text = "电子邮箱";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnNewHua);
            this.groupBox4.Controls.Add(this.btnSkycn);
            this.groupBox4.Location = new System.Drawing.Point(15, 96);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(447, 63);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "1.在线支付";
            // 
            // btnNewHua
            // 
            this.btnNewHua.Location = new System.Drawing.Point(226, 14);
            this.btnNewHua.Name = "btnNewHua";
            this.btnNewHua.Size = new System.Drawing.Size(215, 44);
            this.btnNewHua.TabIndex = 6;
            this.btnNewHua.Text = "华军软件园在线支付";
            this.btnNewHua.UseVisualStyleBackColor = true;
            this.btnNewHua.Click += new System.EventHandler(this.btnNewHua_Click);
            // 
            // btnSkycn
            // 
            this.btnSkycn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSkycn.Location = new System.Drawing.Point(6, 14);
            this.btnSkycn.Name = "btnSkycn";
            this.btnSkycn.Size = new System.Drawing.Size(215, 44);
            this.btnSkycn.TabIndex = 5;
            this.btnSkycn.Text = "天空软件站在线支付";
            this.btnSkycn.UseVisualStyleBackColor = true;
            this.btnSkycn.Click += new System.EventHandler(this.btnSkycn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnNote);
            this.groupBox2.Controls.Add(this.tNote);
            this.groupBox2.Location = new System.Drawing.Point(528, 231);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(350, 359);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "欢迎您提出宝贵意见";
            // 
            // btnNote
            // 
            this.btnNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNote.Location = new System.Drawing.Point(6, 319);
            this.btnNote.Name = "btnNote";
            this.btnNote.Size = new System.Drawing.Size(338, 32);
            this.btnNote.TabIndex = 1;
            this.btnNote.Text = "提交";
            this.btnNote.UseVisualStyleBackColor = true;
            this.btnNote.Click += new System.EventHandler(this.btnNote_Click);
            // 
            // tNote
            // 
            this.tNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tNote.Location = new System.Drawing.Point(6, 20);
            this.tNote.Multiline = true;
            this.tNote.Name = "tNote";
            this.tNote.Size = new System.Drawing.Size(338, 292);
            this.tNote.TabIndex = 0;
            // 
            // tMac
            // 
            this.tMac.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tMac.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tMac.Location = new System.Drawing.Point(114, 31);
            this.tMac.Name = "tMac";
            this.tMac.Size = new System.Drawing.Size(392, 21);
            this.tMac.TabIndex = 7;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(35, 30);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(76, 16);
            this.label21.TabIndex = 6;
            this.label21.Text = "序列号：";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(79, 145);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(421, 80);
            this.textBox1.TabIndex = 5;
            this.textBox1.Text = "本软件为共享软件,可以免费试用一个月!\r\n\r\n如果您觉得软件好用且要继续使用下去,请您购买正试版本!\r\n\r\n本软件售价为 168 元人民币!";
            // 
            // btReg
            // 
            this.btReg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btReg.ForeColor = System.Drawing.Color.Red;
            this.btReg.Location = new System.Drawing.Point(207, 107);
            this.btReg.Name = "btReg";
            this.btReg.Size = new System.Drawing.Size(174, 32);
            this.btReg.TabIndex = 4;
            this.btReg.Text = "注册";
            this.btReg.UseVisualStyleBackColor = true;
            this.btReg.Click += new System.EventHandler(this.btReg_Click);
            // 
            // tReg
            // 
            this.tReg.ForeColor = System.Drawing.Color.Red;
            this.tReg.Location = new System.Drawing.Point(114, 66);
            this.tReg.Name = "tReg";
            this.tReg.Size = new System.Drawing.Size(392, 21);
            this.tReg.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(35, 65);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(76, 16);
            this.label19.TabIndex = 0;
            this.label19.Text = "注册码：";
            // 
            // tabPageFunc
            // 
            this.tabPageFunc.Controls.Add(this.tabControl2);
            this.tabPageFunc.Location = new System.Drawing.Point(4, 21);
            this.tabPageFunc.Name = "tabPageFunc";
            this.tabPageFunc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFunc.Size = new System.Drawing.Size(894, 527);
            this.tabPageFunc.TabIndex = 0;
            this.tabPageFunc.Text = "函数";
            this.tabPageFunc.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPageFuncList);
            this.tabControl2.Controls.Add(this.tabPageFuncAdd);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(888, 521);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPageFuncList
            // 
            this.tabPageFuncList.Controls.Add(this.textBoxFuncExp);
            this.tabPageFuncList.Controls.Add(this.label4);
            this.tabPageFuncList.Controls.Add(this.buttonFunc);
            this.tabPageFuncList.Controls.Add(this.textBoxFuncUse);
            this.tabPageFuncList.Controls.Add(this.label3);
            this.tabPageFuncList.Controls.Add(this.textBoxFuncLogo);
            this.tabPageFuncList.Controls.Add(this.label2);
            this.tabPageFuncList.Controls.Add(this.textBoxFuncEdit);
            this.tabPageFuncList.Controls.Add(this.label1);
            this.tabPageFuncList.Controls.Add(this.listViewFunc);
            this.tabPageFuncList.Location = new System.Drawing.Point(4, 21);
            this.tabPageFuncList.Name = "tabPageFuncList";
            this.tabPageFuncList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFuncList.Size = new System.Drawing.Size(880, 496);
            this.tabPageFuncList.TabIndex = 0;
            this.tabPageFuncList.Text = "函数列表";
            this.tabPageFuncList.UseVisualStyleBackColor = true;
            // 
            // textBoxFuncExp
            // 
            this.textBoxFuncExp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFuncExp.Location = new System.Drawing.Point(77, 394);
            this.textBoxFuncExp.MaxLength = 100;
            this.textBoxFuncExp.Name = "textBoxFuncExp";
            this.textBoxFuncExp.Size = new System.Drawing.Size(798, 21);
            this.textBoxFuncExp.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 394);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "函数定义：";
            // 
            // buttonFunc
            // 
            this.buttonFunc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonFunc.Location = new System.Drawing.Point(476, 362);
            this.buttonFunc.Name = "buttonFunc";
            this.buttonFunc.Size = new System.Drawing.Size(83, 24);
            this.buttonFunc.TabIndex = 7;
            this.buttonFunc.Text = "修改";
            this.buttonFunc.UseVisualStyleBackColor = true;
            this.buttonFunc.Click += new System.EventHandler(this.buttonFunc_Click);
            // 
            // textBoxFuncUse
            // 
            this.textBoxFuncUse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFuncUse.Location = new System.Drawing.Point(76, 422);
            this.textBoxFuncUse.MaxLength = 255;
            this.textBoxFuncUse.Multiline = true;
            this.textBoxFuncUse.Name = "textBoxFuncUse";
            this.textBoxFuncUse.Size = new System.Drawing.Size(799, 65);
            this.textBoxFuncUse.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 420);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "使用方法：";
            // 
            // textBoxFuncLogo
            // 
            this.textBoxFuncLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxFuncLogo.Location = new System.Drawing.Point(314, 364);
            this.textBoxFuncLogo.MaxLength = 15;
            this.textBoxFuncLogo.Name = "textBoxFuncLogo";
            this.textBoxFuncLogo.Size = new System.Drawing.Size(139, 21);
            this.textBoxFuncLogo.TabIndex = 4;
            this.textBoxFuncLogo.TextChanged += new System.EventHandler(this.textBoxFuncLogo_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(243, 369);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "调用符号：";
            // 
            // textBoxFuncEdit
            // 
            this.textBoxFuncEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxFuncEdit.Location = new System.Drawing.Point(77, 365);
            this.textBoxFuncEdit.MaxLength = 50;
            this.textBoxFuncEdit.Name = "textBoxFuncEdit";
            this.textBoxFuncEdit.Size = new System.Drawing.Size(139, 21);
            this.textBoxFuncEdit.TabIndex = 2;
            this.textBoxFuncEdit.TextChanged += new System.EventHandler(this.textBoxFuncEdit_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 369);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "函数名称：";
            // 
            // listViewFunc
            // 
            this.listViewFunc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewFunc.ContextMenuStrip = this.contextMenuStrip2;
            this.listViewFunc.Location = new System.Drawing.Point(6, 6);
            this.listViewFunc.Name = "listViewFunc";
            this.listViewFunc.Size = new System.Drawing.Size(869, 349);
            this.listViewFunc.TabIndex = 0;
            this.listViewFunc.UseCompatibleStateImageBehavior = false;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(66, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(65, 22);
            // 
            // tabPageFuncAdd
            // 
            this.tabPageFuncAdd.Controls.Add(this.cmbtype);
            this.tabPageFuncAdd.Controls.Add(this.label18);
            this.tabPageFuncAdd.Controls.Add(this.buttonFuncClear);
            this.tabPageFuncAdd.Controls.Add(this.textBoxFuncNewBody);
            this.tabPageFuncAdd.Controls.Add(this.label13);
            this.tabPageFuncAdd.Controls.Add(this.textBoxFuncNewParm);
            this.tabPageFuncAdd.Controls.Add(this.label12);
            this.tabPageFuncAdd.Controls.Add(this.label11);
            this.tabPageFuncAdd.Controls.Add(this.label10);
            this.tabPageFuncAdd.Controls.Add(this.textBoxFuncNewHelp);
            this.tabPageFuncAdd.Controls.Add(this.label9);
            this.tabPageFuncAdd.Controls.Add(this.textBoxFuncNewExp);
            this.tabPageFuncAdd.Controls.Add(this.label5);
            this.tabPageFuncAdd.Controls.Add(this.buttonFuncNew);
            this.tabPageFuncAdd.Controls.Add(this.textBoxFuncNewUse);
            this.tabPageFuncAdd.Controls.Add(this.label6);
            this.tabPageFuncAdd.Controls.Add(this.textBoxFuncNewLogo);
            this.tabPageFuncAdd.Controls.Add(this.label7);
            this.tabPageFuncAdd.Controls.Add(this.textBoxFuncNewName);
            this.tabPageFuncAdd.Controls.Add(this.label8);
            this.tabPageFuncAdd.Location = new System.Drawing.Point(4, 21);
            this.tabPageFuncAdd.Name = "tabPageFuncAdd";
            this.tabPageFuncAdd.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFuncAdd.Size = new System.Drawing.Size(880, 496);
            this.tabPageFuncAdd.TabIndex = 1;
            this.tabPageFuncAdd.Text = "添加函数";
            this.tabPageFuncAdd.UseVisualStyleBackColor = true;
            // 
            // cmbtype
            // 
            this.cmbtype.FormattingEnabled = true;
            this.cmbtype.Location = new System.Drawing.Point(462, 8);
            this.cmbtype.Name = "cmbtype";
            this.cmbtype.Size = new System.Drawing.Size(94, 20);
            this.cmbtype.TabIndex = 29;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(427, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 28;
            this.label18.Text = "类型：";
            // 
            // buttonFuncClear
            // 
            this.buttonFuncClear.Location = new System.Drawing.Point(617, 5);
            this.buttonFuncClear.Name = "buttonFuncClear";
            this.buttonFuncClear.Size = new System.Drawing.Size(60, 24);
            this.buttonFuncClear.TabIndex = 27;
            this.buttonFuncClear.Text = "清空";
            this.buttonFuncClear.UseVisualStyleBackColor = true;
            this.buttonFuncClear.Click += new System.EventHandler(this.buttonFuncClear_Click);
            // 
            // textBoxFuncNewBody
            // 
            this.textBoxFuncNewBody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxFuncNewBody.Location = new System.Drawing.Point(77, 86);
            this.textBoxFuncNewBody.Multiline = true;
            this.textBoxFuncNewBody.Name = "textBoxFuncNewBody";
            this.textBoxFuncNewBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFuncNewBody.Size = new System.Drawing.Size(364, 404);
            this.textBoxFuncNewBody.TabIndex = 26;
            this.textBoxFuncNewBody.TextChanged += new System.EventHandler(this.textBoxFuncNewBody_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 85);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 25;
            this.label13.Text = "函数主体：";
            // 
            // textBoxFuncNewParm
            // 
            this.textBoxFuncNewParm.Location = new System.Drawing.Point(77, 59);
            this.textBoxFuncNewParm.MaxLength = 50;
            this.textBoxFuncNewParm.Name = "textBoxFuncNewParm";
            this.textBoxFuncNewParm.Size = new System.Drawing.Size(364, 21);
            this.textBoxFuncNewParm.TabIndex = 24;
            this.textBoxFuncNewParm.TextChanged += new System.EventHandler(this.textBoxFuncNewParm_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 64);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 23;
            this.label12.Text = "调用参数：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(391, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 22;
            this.label11.Text = " ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(212, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 21;
            this.label10.Text = " ";
            // 
            // textBoxFuncNewHelp
            // 
            this.textBoxFuncNewHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFuncNewHelp.Location = new System.Drawing.Point(449, 177);
            this.textBoxFuncNewHelp.Multiline = true;
            this.textBoxFuncNewHelp.Name = "textBoxFuncNewHelp";
            this.textBoxFuncNewHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFuncNewHelp.Size = new System.Drawing.Size(437, 313);
            this.textBoxFuncNewHelp.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(447, 162);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 19;
            this.label9.Text = "帮助说明：";
            // 
            // textBoxFuncNewExp
            // 
            this.textBoxFuncNewExp.Location = new System.Drawing.Point(77, 33);
            this.textBoxFuncNewExp.MaxLength = 100;
            this.textBoxFuncNewExp.Name = "textBoxFuncNewExp";
            this.textBoxFuncNewExp.Size = new System.Drawing.Size(600, 21);
            this.textBoxFuncNewExp.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "函数定义：";
            // 
            // buttonFuncNew
            // 
            this.buttonFuncNew.Enabled = false;
            this.buttonFuncNew.Location = new System.Drawing.Point(560, 5);
            this.buttonFuncNew.Name = "buttonFuncNew";
            this.buttonFuncNew.Size = new System.Drawing.Size(54, 24);
            this.buttonFuncNew.TabIndex = 16;
            this.buttonFuncNew.Text = "添加";
            this.buttonFuncNew.UseVisualStyleBackColor = true;
            this.buttonFuncNew.Click += new System.EventHandler(this.buttonFuncNew_Click);
            // 
            // textBoxFuncNewUse
            // 
            this.textBoxFuncNewUse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFuncNewUse.Location = new System.Drawing.Point(449, 86);
            this.textBoxFuncNewUse.MaxLength = 255;
            this.textBoxFuncNewUse.Multiline = true;
            this.textBoxFuncNewUse.Name = "textBoxFuncNewUse";
            this.textBoxFuncNewUse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxFuncNewUse.Size = new System.Drawing.Size(437, 72);
            this.textBoxFuncNewUse.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(447, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "使用方法：";
            // 
            // textBoxFuncNewLogo
            // 
            this.textBoxFuncNewLogo.Location = new System.Drawing.Point(304, 7);
            this.textBoxFuncNewLogo.MaxLength = 15;
            this.textBoxFuncNewLogo.Name = "textBoxFuncNewLogo";
            this.textBoxFuncNewLogo.Size = new System.Drawing.Size(87, 21);
            this.textBoxFuncNewLogo.TabIndex = 13;
            this.textBoxFuncNewLogo.TextChanged += new System.EventHandler(this.textBoxFuncNewLogo_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(243, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "调用符号：";
            // 
            // textBoxFuncNewName
            // 
            this.textBoxFuncNewName.Location = new System.Drawing.Point(77, 8);
            this.textBoxFuncNewName.MaxLength = 50;
            this.textBoxFuncNewName.Name = "textBoxFuncNewName";
            this.textBoxFuncNewName.Size = new System.Drawing.Size(137, 21);
            this.textBoxFuncNewName.TabIndex = 11;
            this.textBoxFuncNewName.TextChanged += new System.EventHandler(this.textBoxFuncNewName_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "函数名称：";
            // 
            // tabPageOp
            // 
            this.tabPageOp.Controls.Add(this.tabControl4);
            this.tabPageOp.Location = new System.Drawing.Point(4, 21);
            this.tabPageOp.Name = "tabPageOp";
            this.tabPageOp.Size = new System.Drawing.Size(894, 527);
            this.tabPageOp.TabIndex = 2;
            this.tabPageOp.Text = "运算符";
            this.tabPageOp.UseVisualStyleBackColor = true;
            // 
            // tabControl4
            // 
            this.tabControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl4.Controls.Add(this.tabPageOpList);
            this.tabControl4.Location = new System.Drawing.Point(3, 3);
            this.tabControl4.Name = "tabControl4";
            this.tabControl4.SelectedIndex = 0;
            this.tabControl4.Size = new System.Drawing.Size(705, 422);
            this.tabControl4.TabIndex = 2;
            // 
            // tabPageOpList
            // 
            this.tabPageOpList.Controls.Add(this.buttonOpClear);
            this.tabPageOpList.Controls.Add(this.textBoxOpExp);
            this.tabPageOpList.Controls.Add(this.label28);
            this.tabPageOpList.Controls.Add(this.label27);
            this.tabPageOpList.Controls.Add(this.buttonOp);
            this.tabPageOpList.Controls.Add(this.textBoxOpUse);
            this.tabPageOpList.Controls.Add(this.textBoxOpLogo);
            this.tabPageOpList.Controls.Add(this.label29);
            this.tabPageOpList.Controls.Add(this.textBoxOpTitle);
            this.tabPageOpList.Controls.Add(this.label30);
            this.tabPageOpList.Controls.Add(this.listViewOp);
            this.tabPageOpList.Location = new System.Drawing.Point(4, 21);
            this.tabPageOpList.Name = "tabPageOpList";
            this.tabPageOpList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOpList.Size = new System.Drawing.Size(697, 397);
            this.tabPageOpList.TabIndex = 0;
            this.tabPageOpList.Text = "运算符列表";
            this.tabPageOpList.UseVisualStyleBackColor = true;
            // 
            // buttonOpClear
            // 
            this.buttonOpClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOpClear.Location = new System.Drawing.Point(565, 135);
            this.buttonOpClear.Name = "buttonOpClear";
            this.buttonOpClear.Size = new System.Drawing.Size(83, 24);
            this.buttonOpClear.TabIndex = 11;
            this.buttonOpClear.Text = "清空";
            this.buttonOpClear.UseVisualStyleBackColor = true;
            this.buttonOpClear.Click += new System.EventHandler(this.buttonOpClear_Click);
            // 
            // textBoxOpExp
            // 
            this.textBoxOpExp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOpExp.Location = new System.Drawing.Point(85, 171);
            this.textBoxOpExp.MaxLength = 100;
            this.textBoxOpExp.Name = "textBoxOpExp";
            this.textBoxOpExp.Size = new System.Drawing.Size(604, 21);
            this.textBoxOpExp.TabIndex = 10;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(5, 175);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(77, 12);
            this.label28.TabIndex = 9;
            this.label28.Text = "运算符说明：";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(5, 204);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 12);
            this.label27.TabIndex = 8;
            this.label27.Text = "运算符用法：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonOp
            // 
            this.buttonOp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOp.Location = new System.Drawing.Point(476, 135);
            this.buttonOp.Name = "buttonOp";
            this.buttonOp.Size = new System.Drawing.Size(83, 24);
            this.buttonOp.TabIndex = 7;
            this.buttonOp.Text = "修改";
            this.buttonOp.UseVisualStyleBackColor = true;
            this.buttonOp.Click += new System.EventHandler(this.buttonOp_Click);
            // 
            // textBoxOpUse
            // 
            this.textBoxOpUse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOpUse.Location = new System.Drawing.Point(85, 204);
            this.textBoxOpUse.MaxLength = 255;
            this.textBoxOpUse.Multiline = true;
            this.textBoxOpUse.Name = "textBoxOpUse";
            this.textBoxOpUse.Size = new System.Drawing.Size(604, 67);
            this.textBoxOpUse.TabIndex = 6;
            // 
            // textBoxOpLogo
            // 
            this.textBoxOpLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxOpLogo.Location = new System.Drawing.Point(314, 137);
            this.textBoxOpLogo.MaxLength = 15;
            this.textBoxOpLogo.Name = "textBoxOpLogo";
            this.textBoxOpLogo.Size = new System.Drawing.Size(139, 21);
            this.textBoxOpLogo.TabIndex = 4;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(241, 142);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(77, 12);
            this.label29.TabIndex = 3;
            this.label29.Text = "运算符符号：";
            // 
            // textBoxOpTitle
            // 
            this.textBoxOpTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxOpTitle.Location = new System.Drawing.Point(85, 138);
            this.textBoxOpTitle.MaxLength = 50;
            this.textBoxOpTitle.Name = "textBoxOpTitle";
            this.textBoxOpTitle.Size = new System.Drawing.Size(131, 21);
            this.textBoxOpTitle.TabIndex = 2;
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 142);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(77, 12);
            this.label30.TabIndex = 1;
            this.label30.Text = "运算符名称：";
            // 
            // listViewOp
            // 
            this.listViewOp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewOp.Location = new System.Drawing.Point(6, 6);
            this.listViewOp.Name = "listViewOp";
            this.listViewOp.Size = new System.Drawing.Size(683, 122);
            this.listViewOp.TabIndex = 0;
            this.listViewOp.UseCompatibleStateImageBehavior = false;
            // 
            // tabPageConst
            // 
            this.tabPageConst.Controls.Add(this.tabControl3);
            this.tabPageConst.Location = new System.Drawing.Point(4, 21);
            this.tabPageConst.Name = "tabPageConst";
            this.tabPageConst.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConst.Size = new System.Drawing.Size(894, 527);
            this.tabPageConst.TabIndex = 1;
            this.tabPageConst.Text = "常数";
            this.tabPageConst.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPageConstList);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Location = new System.Drawing.Point(3, 3);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(888, 521);
            this.tabControl3.TabIndex = 1;
            // 
            // tabPageConstList
            // 
            this.tabPageConstList.Controls.Add(this.buttonConstClear);
            this.tabPageConstList.Controls.Add(this.textBoxConstEditExp);
            this.tabPageConstList.Controls.Add(this.label14);
            this.tabPageConstList.Controls.Add(this.buttonConst);
            this.tabPageConstList.Controls.Add(this.textBoxConstEditValue);
            this.tabPageConstList.Controls.Add(this.label15);
            this.tabPageConstList.Controls.Add(this.textBoxConstEditLogo);
            this.tabPageConstList.Controls.Add(this.label16);
            this.tabPageConstList.Controls.Add(this.textBoxConstEditName);
            this.tabPageConstList.Controls.Add(this.label17);
            this.tabPageConstList.Controls.Add(this.listViewConst);
            this.tabPageConstList.Location = new System.Drawing.Point(4, 21);
            this.tabPageConstList.Name = "tabPageConstList";
            this.tabPageConstList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConstList.Size = new System.Drawing.Size(880, 496);
            this.tabPageConstList.TabIndex = 0;
            this.tabPageConstList.Text = "常数列表";
            this.tabPageConstList.UseVisualStyleBackColor = true;
            // 
            // buttonConstClear
            // 
            this.buttonConstClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonConstClear.Location = new System.Drawing.Point(565, 362);
            this.buttonConstClear.Name = "buttonConstClear";
            this.buttonConstClear.Size = new System.Drawing.Size(114, 24);
            this.buttonConstClear.TabIndex = 11;
            this.buttonConstClear.Text = "清空添加新常数";
            this.buttonConstClear.UseVisualStyleBackColor = true;
            this.buttonConstClear.Click += new System.EventHandler(this.buttonConstClear_Click);
            // 
            // textBoxConstEditExp
            // 
            this.textBoxConstEditExp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxConstEditExp.Location = new System.Drawing.Point(77, 394);
            this.textBoxConstEditExp.MaxLength = 100;
            this.textBoxConstEditExp.Name = "textBoxConstEditExp";
            this.textBoxConstEditExp.Size = new System.Drawing.Size(797, 21);
            this.textBoxConstEditExp.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 398);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 8;
            this.label14.Text = "常数说明：";
            // 
            // buttonConst
            // 
            this.buttonConst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonConst.Location = new System.Drawing.Point(476, 362);
            this.buttonConst.Name = "buttonConst";
            this.buttonConst.Size = new System.Drawing.Size(83, 24);
            this.buttonConst.TabIndex = 7;
            this.buttonConst.Text = "修改";
            this.buttonConst.UseVisualStyleBackColor = true;
            this.buttonConst.Click += new System.EventHandler(this.buttonConst_Click);
            // 
            // textBoxConstEditValue
            // 
            this.textBoxConstEditValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxConstEditValue.Location = new System.Drawing.Point(76, 424);
            this.textBoxConstEditValue.MaxLength = 255;
            this.textBoxConstEditValue.Multiline = true;
            this.textBoxConstEditValue.Name = "textBoxConstEditValue";
            this.textBoxConstEditValue.Size = new System.Drawing.Size(798, 65);
            this.textBoxConstEditValue.TabIndex = 6;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 424);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 5;
            this.label15.Text = "常数数值：";
            // 
            // textBoxConstEditLogo
            // 
            this.textBoxConstEditLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxConstEditLogo.Location = new System.Drawing.Point(314, 364);
            this.textBoxConstEditLogo.MaxLength = 15;
            this.textBoxConstEditLogo.Name = "textBoxConstEditLogo";
            this.textBoxConstEditLogo.Size = new System.Drawing.Size(139, 21);
            this.textBoxConstEditLogo.TabIndex = 4;
            this.textBoxConstEditLogo.TextChanged += new System.EventHandler(this.textBoxConstEditLogo_TextChanged);
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(243, 369);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 3;
            this.label16.Text = "调用符号：";
            // 
            // textBoxConstEditName
            // 
            this.textBoxConstEditName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxConstEditName.Location = new System.Drawing.Point(77, 365);
            this.textBoxConstEditName.MaxLength = 50;
            this.textBoxConstEditName.Name = "textBoxConstEditName";
            this.textBoxConstEditName.Size = new System.Drawing.Size(139, 21);
            this.textBoxConstEditName.TabIndex = 2;
            this.textBoxConstEditName.TextChanged += new System.EventHandler(this.textBoxConstEditName_TextChanged);
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 369);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 1;
            this.label17.Text = "常数名称：";
            // 
            // listViewConst
            // 
            this.listViewConst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewConst.Location = new System.Drawing.Point(6, 6);
            this.listViewConst.Name = "listViewConst";
            this.listViewConst.Size = new System.Drawing.Size(869, 349);
            this.listViewConst.TabIndex = 0;
            this.listViewConst.UseCompatibleStateImageBehavior = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // FrmSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(914, 756);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSet";
            this.Text = "FrmSet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_End);
            this.ResizeEnd += new System.EventHandler(this.FrmSet_ResizeEnd);
            this.Load += new System.EventHandler(this.FrmSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DT)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelMenu.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageReg.ResumeLayout(false);
            this.tabPageReg.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPageFunc.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPageFuncList.ResumeLayout(false);
            this.tabPageFuncList.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.tabPageFuncAdd.ResumeLayout(false);
            this.tabPageFuncAdd.PerformLayout();
            this.tabPageOp.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabPageOpList.ResumeLayout(false);
            this.tabPageOpList.PerformLayout();
            this.tabPageConst.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPageConstList.ResumeLayout(false);
            this.tabPageConstList.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button buttonForecast;
        private System.Windows.Forms.Button buttonImg;
        private System.Windows.Forms.Button buttonCalc;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageFunc;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPageFuncList;
        private System.Windows.Forms.TextBox textBoxFuncExp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonFunc;
        private System.Windows.Forms.TextBox textBoxFuncUse;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxFuncLogo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxFuncEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listViewFunc;
        private System.Windows.Forms.TabPage tabPageFuncAdd;
        private System.Windows.Forms.Button buttonFuncClear;
        private System.Windows.Forms.TextBox textBoxFuncNewBody;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxFuncNewParm;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxFuncNewHelp;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxFuncNewExp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonFuncNew;
        private System.Windows.Forms.TextBox textBoxFuncNewUse;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxFuncNewLogo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxFuncNewName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPageConst;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPageConstList;
        private System.Windows.Forms.Button buttonConstClear;
        private System.Windows.Forms.TextBox textBoxConstEditExp;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button buttonConst;
        private System.Windows.Forms.TextBox textBoxConstEditValue;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxConstEditLogo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxConstEditName;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ListView listViewConst;
        private System.Windows.Forms.TabPage tabPageOp;
        private System.Windows.Forms.TabControl tabControl4;
        private System.Windows.Forms.TabPage tabPageOpList;
        private System.Windows.Forms.Button buttonOpClear;
        private System.Windows.Forms.TextBox textBoxOpExp;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button buttonOp;
        private System.Windows.Forms.TextBox textBoxOpUse;
        private System.Windows.Forms.TextBox textBoxOpLogo;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBoxOpTitle;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ListView listViewOp;

        private System.Windows.Forms.ComboBox cmbtype;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPageReg;
        private System.Windows.Forms.TextBox tReg;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btReg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox tMac;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnNote;
        private System.Windows.Forms.TextBox tNote;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tUser;
        private System.Windows.Forms.TextBox tMail;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnSkycn;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button btnBank;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button btnQQ;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button btnNewHua;
    }
}
