/*
 * Runs a startup splash form that shows status text while it prepares the program, then starts the
 * main window. On load a short timer defers the work until the form has painted; init then makes
 * sure the info table has a row, runs InitFunc and InitData, and picks a start window from the
 * registration state or the stored startwin value. It also posts usage counts from a background
 * thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace MathTool
{
	public class FrmStart : MainClass
	{
		private System.Windows.Forms.Label labstatus;
		private System.Windows.Forms.ProgressBar progressBar1;
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.labstatus = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			((System.ComponentModel.ISupportInitialize)(this.DT)).BeginInit();
			this.SuspendLayout();
			//
			// labstatus
			//
			this.labstatus.Location = new System.Drawing.Point(12, 58);
			this.labstatus.Name = "labstatus";
			this.labstatus.Size = new System.Drawing.Size(504, 25);
			this.labstatus.TabIndex = 0;
			this.labstatus.Text = "labstatus";
			this.labstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// progressBar1
			//
			this.progressBar1.Location = new System.Drawing.Point(14, 111);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(502, 21);
			this.progressBar1.TabIndex = 1;
			//
			// FrmStart
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 12);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(528, 169);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.labstatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FrmStart";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.FrmStart_Load);
			((System.ComponentModel.ISupportInitialize)(this.DT)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private int ticks=1;
		static System.Windows.Forms.Timer timer=new System.Windows.Forms.Timer();
		
		public FrmStart()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Stores this form, its label and its progress bar in MainClass statics, and
			// ShowStatusText writes through lb, so this must run before any status call.
			MainClass.frmStart=this;
			MainClass.lb=labstatus;
			MainClass.pb=progressBar1;
		}

		private void FrmStart_Load(object sender, System.EventArgs e)
		{
			this.ShowStatusText("正在初始化信息.....");
			timer.Interval=10;
			timer.Tick+=new EventHandler(timer_Tick);
			timer.Start();
		}

		private void timer_Tick(object sender,EventArgs e)
		{
			// Tracing from ticks=1: ticks grows to 2, 3 and then 4, so init runs on the fourth 10
			// ms tick, once.
			if (ticks>3)
			{
				timer.Stop();
				this.init();
				ticks=1;
			}
			ticks+=1;
		}

		private void init()
		{
			this.ShowStatusText("正在验证注册信息............");
			this.CheckInfo();
			this.ShowStatusText("正在初始化函数库............");
			this.InitFunc();
			this.ShowStatusText("正在初始化常用数据..........");
			this.InitData();
			
			this.StartWindows();
			// Pumps pending messages before the splash hides.
			Application.DoEvents();
			this.Visible=false;
		}

		private void CheckInfo()
		{
			try
			{
				Db.Cmd("select top 1 [id] from [info] order by [id] desc");
				int n=Db.DataTable(ref DT);
				// An empty info table gets one row with startwin 0, which is then read back.
				if (n==0)
				{
					Db.Cmd("Insert into [Info] (startwin) values(@startwin)");
					Db.Parm("startwin",0);
					Db.Execute();
					Db.Cmd("select top 1 [id] from [info] order by [id] desc");
					n=Db.DataTable(ref DT);
				}
				if (n>0)
				{					
					RegInfo.Info.Id=Convert.ToInt16(DT.Rows[0][0]);
				}
			}
			catch
			{
				MessageBox.Show("验证注册信息时出现错误,请与开发部联系!");
				this.Close();
			}
		}

		private void StartWindows()      //启动窗口
		{			
			if (RegInfo.Info.IsReg==2)
			{
				this.Run(3);
			}
			else
			{
				Db.Cmd("select top 1 [startwin] from [info] order by [id] desc");
				int n=Db.DataTable(ref DT);
				if (n>0)
				{
					// With no row n stays 0, so Run(0) is called.
					n=Convert.ToInt16(DT.Rows[0][0]);					
				}
				this.Run(n);

				try
				{
					if (RegInfo.Info.UseCount<3)
					{
						Open("安装使用说明.htm");
					}
				}
				catch
				{}
				// Runs in the background so network retries never block the UI thread.
				Thread t=new Thread(new ThreadStart(this.SendUseInfo));
				t.IsBackground=true;
				t.Start();
			}
		}

		private void ShowStatusText(string s)
		{
			lb.Text=s;
			Application.DoEvents();
		}

		private void SendUseInfo()
		{
			Db.Cmd("select top 1 [Calc],[Img],[YuCe],[SeZhi],[Help] from [info] order by [id] desc");
			int n=Db.DataTable(ref DT);
			if (n>0)
			{
				LibNet.Net nt=new LibNet.Net();
				if (nt.IsConnect("down.example"))
				{
					nt.Parm("DoType","Math");
					nt.Parm("MacCode",RegInfo.MacCode);
					nt.Parm("Calc",Convert.ToString(DT.Rows[0][0]));					
					nt.Parm("Img",Convert.ToString(DT.Rows[0][1]));					
					nt.Parm("YuCe",Convert.ToString(DT.Rows[0][2]));					
					// The SeZhi column is sent under the name SetCode.
					nt.Parm("SetCode",Convert.ToString(DT.Rows[0][3]));					
					nt.Parm("Help",Convert.ToString(DT.Rows[0][4]));					
					int n1=0;
					// Retries up to 10 times, waiting 10 s, 20 s, … 100 s (at most 550 s in
					// total). This is a background thread, so closing the program ends it.
					while (n1<10 && nt.SendData(@"http://down.example/softdown/")==false)
					{
						n1++;
						Thread.Sleep(n1*10000);
					}
				}
			}			
		}		
	}
}
