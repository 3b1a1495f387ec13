using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MathTool
{
    public partial class FrmMain : MainClass
    {
        /// <summary>
        /// The key of each list row in list order: the function name, the operator title and the
        /// constant name, used by the detail queries Sql[5], Sql[7] and Sql[9].
        /// </summary>
        List<string> Funcs = new List<string>();
        List<string> Opers = new List<string>();
        List<string> Consts = new List<string>();
        /// <summary>
        /// What a double-click inserts for each operator row: its symbol.
        /// </summary>
        List<string> OperSymbols = new List<string>();

        public FrmMain()
        {
            InitializeComponent();

            // The order of the buttons matches the indexes passed to run, and buttonCalc is at
            // position 0.
            Button[] Buttons = { this.buttonCalc, this.buttonImg, this.buttonForecast, this.buttonSet, this.buttonHelp };
            menubg(Buttons, 0);
            // With this set, resizing raises Paint, and the Paint handler FrmMain_ResizeEnd
            // enforces the minimum size.
            this.ResizeRedraw = true;
            this.Text = Title("计算器");
            ShowList();
        }
        /// <summary>
        /// Left empty, so clicking Calc on this form keeps it open.
        /// </summary>
        private void buttonCalc_Click(object sender, EventArgs e) { }
        private void buttonImg_Click(object sender, EventArgs e) { run(1); }
        private void buttonForecast_Click(object sender, EventArgs e) { run(2); }
        private void buttonSet_Click(object sender, EventArgs e) { run(3); }
        private void buttonHelp_Click(object sender, EventArgs e) { run(4); }
        private void run(int frm)
        {
            // Unregistered copies past 150 uses go to screen 3 and open the purchase page instead
            // of the requested screen.
            if (RegInfo.Info.IsReg == 2 && RegInfo.Info.UseCount > 150)
            {
                frm = 3;
                Open("http://shareware.skycn.com/orderform.php?purtype=unreg&soft_id=SOFT_ID_PLACEHOLDER&userpname_GET=&usermcode_GET=" + RegInfo.Info.MacCode + "&usermail1_GET=");
            }
            Run(frm);
            this.Close();
        }
        private void Frm_End(object sender, EventArgs e) { EndProc(); }
        private void FrmMain_ResizeEnd(object sender, EventArgs e)
        {
            // Keeps the form at least 728 by 480. A width or height of zero is left unchanged.
            int w = this.Width;
            int h = this.Height;
            if (w > 0 && w < 728) this.Width = 728;
            if (h > 0 && h < 480) this.Height = 480;
        }

        /// <summary>
        /// Also run by Enter: btCalc is the form's AcceptButton.
        /// </summary>
        private void btCalc_Click(object sender, EventArgs e)
        {
            Calculate();
        }
        /// <summary>
        /// 计算表达式: adds the expression and what the engine gave back to the results box.
        /// </summary>
        private void Calculate()
        {
            string exp = txtExp.Text.Trim();
            if (exp.Length < 1)
            {
                lbMsg.Text = "请输入表达式!";
                return;
            }
            string s = exp;
            // s comes back as the value, "name=value" for an assignment, the solutions of an
            // equation or the error text (-1), with the lines a script printed before it. "a="
            // deletes a and also gives -1, but with an empty s, which is no error.
            int r = Calc.Calculation(ref s);
            lbMsg.Text = r == -1 && s.Length > 0 ? "表达式有错误!" : "";
            txtResult.AppendText(exp + "\r\n" + s.Replace("\r\n", "\n").Replace("\n", "\r\n") + "\r\n\r\n");
            txtExp.SelectAll();
            txtExp.Focus();
        }

        /// <summary>
        /// Fills the function, operator and constant lists from the database.
        /// </summary>
        private void ShowList()
        {
            int i, n;
            // Sql[0] is the list InitFunc registers, in its [order].
            n = Db.DataTable(0, ref DT);
            for (i = 0; i < n; i++)
            {
                Funcs.Add(DT.Rows[i][1].ToString());
                lstFunc.Items.Add(DT.Rows[i][1].ToString() + "  " + DT.Rows[i][0].ToString());
            }
            n = Db.DataTable(6, ref DT);
            for (i = 0; i < n; i++)
            {
                Opers.Add(DT.Rows[i][0].ToString());
                OperSymbols.Add(DT.Rows[i][1].ToString());
                lstOper.Items.Add(DT.Rows[i][1].ToString() + "  " + DT.Rows[i][0].ToString());
            }
            n = Db.DataTable(1, ref DT);
            for (i = 0; i < n; i++)
            {
                Consts.Add(DT.Rows[i][1].ToString());
                lstConst.Items.Add(DT.Rows[i][1].ToString() + "  " + DT.Rows[i][0].ToString());
            }
        }

        private void lstFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstFunc.SelectedIndex < 0) return;
            // title,use,exp of the function
            Db.Cmd(5);
            Db.Parm("funcname", Funcs[lstFunc.SelectedIndex]);
            if (Db.DataTable(ref DT) > 0)
            {
                ShowInfo(DT.Rows[0][0].ToString(), DT.Rows[0][2].ToString(), DT.Rows[0][1].ToString());
            }
        }
        private void lstOper_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstOper.SelectedIndex < 0) return;
            // Operation,use,exp of the operator
            Db.Cmd(7);
            Db.Parm("title", Opers[lstOper.SelectedIndex]);
            if (Db.DataTable(ref DT) > 0)
            {
                ShowInfo(Opers[lstOper.SelectedIndex] + " " + DT.Rows[0][0].ToString(), DT.Rows[0][2].ToString(), DT.Rows[0][1].ToString());
            }
        }
        private void lstConst_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstConst.SelectedIndex < 0) return;
            // title,constvalue,use,exp of the constant
            Db.Cmd(9);
            Db.Parm("constname", Consts[lstConst.SelectedIndex]);
            if (Db.DataTable(ref DT) > 0)
            {
                ShowInfo(DT.Rows[0][0].ToString() + " " + Consts[lstConst.SelectedIndex] + "=" + DT.Rows[0][1].ToString(), DT.Rows[0][3].ToString(), DT.Rows[0][2].ToString());
            }
        }
        /// <summary>
        /// Shows an entry as FrmHelp does; empty sections are left out.
        /// </summary>
        private void ShowInfo(string title, string exp, string use)
        {
            string rtxt = "主题:" + title;
            if (exp.Length > 0) rtxt += "\r\n说明:" + exp;
            if (use.Length > 0) rtxt += "\r\n用法:\r\n" + use;
            txtInfo.Text = rtxt;
        }

        private void lstFunc_DoubleClick(object sender, EventArgs e)
        {
            if (lstFunc.SelectedIndex >= 0) Insert(Funcs[lstFunc.SelectedIndex] + "(");
        }
        private void lstOper_DoubleClick(object sender, EventArgs e)
        {
            if (lstOper.SelectedIndex >= 0) Insert(OperSymbols[lstOper.SelectedIndex]);
        }
        private void lstConst_DoubleClick(object sender, EventArgs e)
        {
            if (lstConst.SelectedIndex >= 0) Insert(Consts[lstConst.SelectedIndex]);
        }
        /// <summary>
        /// Puts the text at the caret of the expression box, replacing any selection.
        /// </summary>
        private void Insert(string s)
        {
            txtExp.SelectedText = s;
            txtExp.Focus();
        }
    }
}
