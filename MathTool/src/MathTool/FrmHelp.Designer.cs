namespace MathTool
{
    partial class FrmHelp
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHelp));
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
            this.RtHelp = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TvHelp = new System.Windows.Forms.TreeView();
            this.tHelp = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.DT)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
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
            // statusStrip1
            // 
            this.statusStrip1.BackgroundImage = global::MathTool.Properties.Resources.bg0;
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
            this.splitContainer1.Panel1.Controls.Add(this.RtHelp);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(713, 345);
            this.splitContainer1.SplitterDistance = 432;
            this.splitContainer1.TabIndex = 9;
            // 
            // RtHelp
            // 
            this.RtHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RtHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RtHelp.DetectUrls = false;
            this.RtHelp.Location = new System.Drawing.Point(0, 0);
            this.RtHelp.Name = "RtHelp";
            this.RtHelp.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.RtHelp.ShowSelectionMargin = true;
            this.RtHelp.Size = new System.Drawing.Size(429, 342);
            this.RtHelp.TabIndex = 0;
            this.RtHelp.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TvHelp);
            this.groupBox1.Controls.Add(this.tHelp);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(277, 345);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "使用帮助系统";
            // 
            // TvHelp
            // 
            this.TvHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TvHelp.Location = new System.Drawing.Point(5, 44);
            this.TvHelp.Name = "TvHelp";
            this.TvHelp.Size = new System.Drawing.Size(267, 295);
            this.TvHelp.TabIndex = 1;
            this.TvHelp.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvHelp_AfterSelect);
            // 
            // tHelp
            // 
            this.tHelp.Location = new System.Drawing.Point(5, 17);
            this.tHelp.Name = "tHelp";
            this.tHelp.Size = new System.Drawing.Size(267, 21);
            this.tHelp.TabIndex = 0;
            this.tHelp.TextChanged += new System.EventHandler(this.tHelp_TextChanged);
            // 
            // FrmHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.ClientSize = new System.Drawing.Size(719, 453);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmHelp";
            this.Text = "超级运算工具";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_End);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmHelp_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.DT)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelMenu.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageListMenu;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button buttonForecast;
        private System.Windows.Forms.Button buttonImg;
        private System.Windows.Forms.Button buttonCalc;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.RichTextBox RtHelp;
        private System.Windows.Forms.TreeView TvHelp;
        private System.Windows.Forms.TextBox tHelp;
    }
}
