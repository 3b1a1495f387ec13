/*
 * Settings window of the program: a registration tab and three editors for the function, operator
 * and constant tables. Each list tab is rebuilt from the database through Db whenever it is
 * selected. Picking a row copies its fields into edit boxes and records its key in the static id.
 * The save buttons then update that row, or insert a new one when id is empty, and refresh the
 * list. While the user types, checks compare names and symbols against the listed rows, excluding
 * the one whose key is in id, and enable or disable the save buttons. On the registration tab, the
 * payment buttons check name and mail, then start RegInfo.GetReg on a worker thread. The menu
 * buttons open another window through Run and close this one.
 */
using System;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Data;
using System.Diagnostics;
using LibMail;
namespace MathTool
{
    public partial class FrmSet : MainClass
    {
        /// <summary>
        /// Key of the row picked in whichever list was used last. Because it is static, it is
        /// shared by all three tabs and by every FrmSet instance. An empty string means add mode
        /// for constants and operators, and each list refresh sets it back to empty.
        /// </summary>
        static string id = "";
        /// <summary>
        /// funcvalue of the function loaded by double-click. It is the key of its CustomFunc row,
        /// which the edit branch of buttonFuncNew_Click updates.
        /// </summary>
        static string value;
        /// <summary>
        /// funcid is the id of the function loaded by double-click, the row that 修改 on the 添加函数
        /// tab updates. A later single click moves id but not funcid.
        /// </summary>
        static string funcid;
        /// <summary>
        /// type column of the double-clicked function, used as an index into typ; 0 marks a system
        /// function whose parameter and body boxes are locked.
        /// </summary>
        static int type;
        /// <summary>
        /// Display names indexed by the func.type value 0, 1 or 2; showfunclist maps values to
        /// names with it, and buttonFuncNew_Click maps the combo text back to the value.
        /// </summary>
        string[] typ = { "系统集成", "用户函数", "预测模型" };
        /// <summary>
        /// List colours, parallel to typ: a row of type 1 is drawn blue and a row of type 2 red.
        /// </summary>
        Color[] Cr = { Color.Black, Color.Blue, Color.Red };
        /// <summary>
        /// Read by GetReg on the worker thread; each payment button sets it before starting that
        /// thread.
        /// </summary>
        private string PayType = "银行汇款";
        public FrmSet()
        {
            InitializeComponent();
            // 3 is the position of buttonSet in the array passed to menubg.
            menubg(new Button[] { buttonCalc, buttonImg, buttonForecast, buttonSet, buttonHelp }, 3);
            this.Text = Title("功能设置");
        }

        /// <summary>
        /// Shows the machine code, then picks the opening tab from the registration state and fills
        /// the type combo.
        /// </summary>
        private void FrmSet_Load(object sender, EventArgs e)
        {
            tMac.Text = addnuims(RegInfo.Info.MacCode);
            // IsReg equal to 3 is the registered state: the code is shown, the button is locked
            // and the form opens on the function tab; any other value opens on the registration
            // tab.
            if (RegInfo.Info.IsReg == 3)
            {
                btReg.Text = "已经注册了";
                tReg.Text = addnuims(RegInfo.Info.RegCode);
                btReg.Enabled = false;
                tabControl1.SelectedIndex = 1;
                showfunclist();
            }
            else
            {
                tabControl1.SelectedIndex = 0;
            }
            // The combo items come from typ in index order, so SelectedIndex 1 makes 用户函数 the
            // default type for new functions.
            foreach (string i in typ)
                this.cmbtype.Items.Add(i);
            this.cmbtype.SelectedIndex = 1;
        }

        /// <summary>
        /// The menu buttons pass 0, 1, 2 and 4 to run; buttonSet has an empty handler, so clicking
        /// it keeps this window open.
        /// </summary>
        private void buttonCalc_Click(object sender, EventArgs e)
        {
            run(0);
        }

        private void buttonImg_Click(object sender, EventArgs e)
        {
            run(1);
        }

        private void buttonForecast_Click(object sender, EventArgs e)
        {
            run(2);
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {

        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            run(4);
        }

        /// <summary>
        /// Run is called before Close, so the next window is started first; Close then raises
        /// FormClosed, which runs Frm_End.
        /// </summary>
        private void run(int frm)
        {
            Run(frm);
            this.Close();
        }

        /// <summary>
        /// Wired to FormClosed, so EndProc runs on every close, including the one issued by run.
        /// </summary>
        private void Frm_End(object sender, EventArgs e)
        {
            EndProc();
        }

        /// <summary>
        /// Enforces a minimum size of 728 by 480 after a user resize; for example 600 by 500
        /// becomes 728 by 500, and a dimension of 0 is left alone.
        /// </summary>
        private void FrmSet_ResizeEnd(object sender, EventArgs e)
        {
            int W = this.Width;
            int H = this.Height;
            if (W > 0 && W < 728) this.Width = 728;
            if (H > 0 && H < 480) this.Height = 480;
        }

        /// <summary>
        /// The indexes follow the order in which the pages are added to tabControl1: 0 registration
        /// (nothing reloads), 1 functions, 2 operators, 3 constants. Each reload also clears id.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.tabControl1.SelectedIndex)
            {
                case 1:
                    showfunclist();
                    break;
                case 2:
                    showoplist();
                    break;
                case 3:
                    showconstlist();
                    break;
            }
        }

        /// <summary>
        /// MultiSelect is off, so the loop body runs once for a selection and not at all when the
        /// selection is cleared; a cleared selection leaves the boxes as they were.
        /// </summary>
        private void listViewFunc_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection ListItems = listViewFunc.SelectedItems;
            foreach (ListViewItem item in ListItems)
            {
                // id is set before the boxes are filled, so their TextChanged duplicate checks
                // skip this row instead of flagging its own name and symbol.
                id = item.SubItems[0].Text;
                Db.Cmd("select title,funcname,exp,use from func where id=@id");
                Db.Parm("id", id);
                // DT is shared with the other queries, and Rows[0] is the row for this id, with
                // columns in the order of the select: title, funcname, exp, use.
                Db.DataTable(ref DT);
                this.textBoxFuncEdit.Text = DT.Rows[0][0].ToString();
                this.textBoxFuncLogo.Text = DT.Rows[0][1].ToString();
                this.textBoxFuncExp.Text = DT.Rows[0][2].ToString();
                this.textBoxFuncUse.Text = DT.Rows[0][3].ToString();
            }
        }

        /// <summary>
        /// Opens the picked function on the 添加函数 tab for full editing. funcid, value and type keep
        /// the keys that the later save uses, because id can change with later clicks.
        /// </summary>
        private void listViewFunc_DoubleClick(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection ListItems = listViewFunc.SelectedItems;
            foreach (ListViewItem item in ListItems)
            {
                id = item.SubItems[0].Text;
                funcid = id;
                Db.Cmd("select title,funcname,exp,use,txt,funcvalue,type from func where id=@id");
                Db.Parm("id", id);
                Db.DataTable(ref DT);
                this.textBoxFuncNewName.Text = DT.Rows[0][0].ToString();
                this.textBoxFuncNewLogo.Text = DT.Rows[0][1].ToString();
                this.textBoxFuncNewExp.Text = DT.Rows[0][2].ToString();
                this.textBoxFuncNewUse.Text = DT.Rows[0][3].ToString();
                this.textBoxFuncNewHelp.Text = DT.Rows[0][4].ToString();
                value = DT.Rows[0][5].ToString();
                // The stored type indexes typ, so the combo shows its name; for example 2 shows
                // 预测模型.
                type = Convert.ToInt32(DT.Rows[0][6]);
                this.cmbtype.Text = this.typ[type];
                if (type != 0)
                {
                    this.textBoxFuncNewParm.Enabled = true;
                    this.textBoxFuncNewBody.Enabled = true;
                    // CustomFunc is keyed by the funcvalue held in value, not by func.id. When it
                    // has no row, the two boxes keep their previous text.
                    Db.Cmd("select parm,expression from CustomFunc where id=@id");
                    Db.Parm("id", value);
                    int rows = Db.DataTable(ref DT);
                    if (rows > 0)
                    {
                        this.textBoxFuncNewParm.Text = DT.Rows[0][0].ToString();
                        this.textBoxFuncNewBody.Text = DT.Rows[0][1].ToString();
                    }
                }
                else
                {
                    // These placeholder texts stay in the boxes; the edit branch of
                    // buttonFuncNew_Click skips the CustomFunc update for type 0, so they are not
                    // written back.
                    this.textBoxFuncNewParm.Text = "系统函数，不能修改此项";
                    this.textBoxFuncNewBody.Text = "系统函数，不能修改此项";
                    this.textBoxFuncNewParm.Enabled = false;
                    this.textBoxFuncNewBody.Enabled = false;
                }
                // The 修改 text puts buttonFuncNew into edit mode, and checkfuncnew then enables
                // it regardless of the checks.
                buttonFuncNew.Text = "修改";
                tabControl2.SelectedIndex = 1;
                checkfuncnew();
            }
        }

        /// <summary>
        /// Quick edit from the list tab: it updates the func row whose id was last picked in
        /// listViewFunc, then rebuilds the list and calls InitFunc.
        /// </summary>
        private void buttonFunc_Click(object sender, EventArgs e)
        {
            Db.Cmd("update [func] set [title]=@title,[funcname]=@funcname,[exp]=@exp,[use]=@use,[sort]=@sort where [id]=@id");
            Db.Parm("title", 50, this.textBoxFuncEdit.Text.Trim());
            Db.Parm("funcname", 50, this.textBoxFuncLogo.Text.Trim());
            Db.Parm("exp", 50, this.textBoxFuncExp.Text.Trim());
            Db.Parm("use", 250, this.textBoxFuncUse.Text.Trim());
            // sort is the length of the trimmed symbol, as in buttonFuncNew_Click; for example the
            // symbol "sqrt" stores 4.
            Db.Parm("sort", this.textBoxFuncLogo.Text.Trim().Length);
            Db.Parm("id", id);
            Db.Execute();
            showfunclist();
            InitFunc();
        }

        /// <summary>
        /// Normalises the function body in place through ref and returns its count of non-empty
        /// lines. Each Replace is a single pass, so "a  b\r\n\r\nc" becomes "a b\r\nc" and returns
        /// 2. Four spaces become two and three blank lines become two line breaks. A line holding
        /// only spaces still counts.
        /// </summary>
        private int getfuncline(ref string s)
        {
            int i = 0;
            if (Regex.IsMatch(s, "  "))
            {
                s = s.Replace("  ", " ");
            }
            if (Regex.IsMatch(s, "\r\n\r\n"))
            {
                s = s.Replace("\r\n\r\n", "\r\n");
            }
            // Splitting on CRLF matches the line breaks of a multiline TextBox; a lone LF is not
            // treated as a break.
            string[] ss = Regex.Split(s, "\r\n");
            foreach (string st in ss)
            {
                if (st.Length > 0) i++;
            }
            return i;
        }

        /// <summary>
        /// Enables the add button only when the body is non-empty and both check labels show √.
        /// Those labels are written by the name and symbol TextChanged handlers. Edit mode, marked
        /// by the 修改 text, then forces the button on.
        /// </summary>
        void checkfuncnew()
        {
            if (this.textBoxFuncNewBody.Text.Length > 0 && this.label10.Text == "√" && label11.Text == "√")
            {
                this.buttonFuncNew.Enabled = true;
            }
            else
            {
                this.buttonFuncNew.Enabled = false;
            }
            if (this.buttonFuncNew.Text == "修改")
            {
                this.buttonFuncNew.Enabled = true;
            }
        }

        /// <summary>
        /// Back to add mode. Emptying the name and symbol boxes raises their TextChanged handlers,
        /// and the explicit disable afterwards keeps the button off until both are filled again.
        /// </summary>
        private void buttonConstClear_Click(object sender, EventArgs e)
        {
            id = "";
            this.textBoxConstEditName.Text = "";
            this.textBoxConstEditLogo.Text = "";
            this.textBoxConstEditExp.Text = "";
            this.textBoxConstEditValue.Text = "";
            this.buttonConst.Text = "添加";
            this.buttonConst.Enabled = false;
            this.buttonConstClear.Visible = false;
        }

        private void buttonConst_Click(object sender, EventArgs e)
        {
            // Name, symbol and value must be non-empty after trimming; the description may be
            // blank.
            if (this.textBoxConstEditName.Text.Trim().Length < 1 || this.textBoxConstEditLogo.Text.Trim().Length < 1
                || this.textBoxConstEditValue.Text.Trim().Length < 1)
            {
                MessageBox.Show("名称,符号,值必需填写");
            }
            else
            {
                // A non-empty id means a row was picked in listViewConst, so that row is updated;
                // otherwise a new row is inserted, and no id parameter is added in that case.
                if (id.Length > 0)
                {
                    Db.Cmd("update [const] set [title]=@title,[constname]=@constname,[exp]=@exp,[constvalue]=@constvalue where [id]=@id");
                }
                else
                {
                    Db.Cmd("insert into [const](title,constname,exp,constvalue) values(@title,@constname,@exp,@constvalue)");
                }
                // The value is stored as FormatNumString returns it, not as typed.
                string ds = FormatNumString(this.textBoxConstEditValue.Text.Trim());
                Db.Parm("title", 50, this.textBoxConstEditName.Text.Trim());
                Db.Parm("constname", 50, this.textBoxConstEditLogo.Text.Trim());
                Db.Parm("exp", 50, this.textBoxConstEditExp.Text.Trim());
                Db.Parm("constvalue", ds);
                if (id.Length > 0)
                {
                    Db.Parm("id", id);
                }
                Db.Execute();
                // showconstlist rebuilds the list and resets add mode; InitData is then called
                // before the boxes are cleared.
                showconstlist();
                InitData();
                id = "";
                this.buttonConstClear.Visible = false;
                this.textBoxConstEditName.Text = "";
                this.textBoxConstEditLogo.Text = "";
                this.textBoxConstEditExp.Text = "";
                this.textBoxConstEditValue.Text = "";
                this.buttonConst.Text = "添加";
            }
        }

        /// <summary>
        /// Loads the picked constant from the database into the edit boxes and switches to edit
        /// mode. id is set first so that the name and symbol checks skip this row.
        /// </summary>
        private void listViewConst_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection ListItems = listViewConst.SelectedItems;
            foreach (ListViewItem item in ListItems)
            {
                id = item.SubItems[0].Text;
                Db.Cmd("select title,constname,exp,constvalue from const where id=@id");
                Db.Parm("id", id);
                Db.DataTable(ref DT);
                this.textBoxConstEditName.Text = DT.Rows[0][0].ToString();
                this.textBoxConstEditLogo.Text = DT.Rows[0][1].ToString();
                this.textBoxConstEditExp.Text = DT.Rows[0][2].ToString();
                this.textBoxConstEditValue.Text = DT.Rows[0][3].ToString();
                this.buttonConst.Text = "修改";
                this.buttonConstClear.Visible = true;
            }
        }

        /// <summary>
        /// A constant name must differ from every listed name except the row being edited, matched
        /// through id. The comparison is exact and untrimmed, so differences in case or spacing
        /// pass. The button stays disabled while the other box shows red, in this pair and the
        /// quick edit's.
        /// </summary>
        private void textBoxConstEditName_TextChanged(object sender, EventArgs e)
        {
            // The button starts from the other box's red or not-red state, so one duplicate keeps
            // it off whichever box changes last.
            this.buttonConst.Enabled = textBoxConstEditLogo.ForeColor != Color.Red;
            if (this.textBoxConstEditName.Text.Length == 0)
            {
                buttonConst.Enabled = false;
            }
            else
            {
                textBoxConstEditName.ForeColor = Color.Green;
                ListView.ListViewItemCollection items = listViewConst.Items;
                foreach (ListViewItem item in items)
                {
                    string name = item.SubItems[1].Text;
                    // Example: a listed constant with id 5 named "圆周率". Typing that name while id
                    // is "" turns the box red, while with id "5" it stays green.
                    if (name == textBoxConstEditName.Text && id != item.SubItems[0].Text)
                    {
                        buttonConst.Enabled = false;
                        textBoxConstEditName.ForeColor = Color.Red; break;
                    }
                }
            }
        }

        /// <summary>
        /// Same check as for the name, but against the symbol in column 2 of listViewConst.
        /// </summary>
        private void textBoxConstEditLogo_TextChanged(object sender, EventArgs e)
        {
            this.buttonConst.Enabled = textBoxConstEditName.ForeColor != Color.Red;
            if (this.textBoxConstEditLogo.Text.Length == 0)
            {
                buttonConst.Enabled = false;
            }
            else
            {
                textBoxConstEditLogo.ForeColor = Color.Green;
                ListView.ListViewItemCollection items = listViewConst.Items;
                foreach (ListViewItem item in items)
                {
                    string name = item.SubItems[2].Text;
                    if (name == textBoxConstEditLogo.Text && id != item.SubItems[0].Text)
                    {
                        buttonConst.Enabled = false;
                        textBoxConstEditLogo.ForeColor = Color.Red; break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the boxes from the list's own columns, and only the usage text comes from the
        /// database; without a row, the usage box keeps its old text.
        /// </summary>
        private void listViewOp_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection ListItems = listViewOp.SelectedItems;
            foreach (ListViewItem item in ListItems)
            {
                id = item.SubItems[0].Text;
                this.textBoxOpTitle.Text = item.SubItems[1].Text;
                this.textBoxOpLogo.Text = item.SubItems[2].Text;
                this.textBoxOpExp.Text = item.SubItems[3].Text;
                this.buttonOp.Text = "修改";
                Db.Cmd("select use from operation where id=@id");
                Db.Parm("id", id);
                int rows = Db.DataTable(ref DT);
                if (rows > 0)
                {
                    this.textBoxOpUse.Text = DT.Rows[0][0].ToString();
                }
                // The symbol box is locked while a row is edited; showoplist and buttonOpClear
                // unlock it.
                this.textBoxOpLogo.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds listViewFunc from the func table. Clear drops the columns as well as the items,
        /// so the columns are added again each time.
        /// </summary>
        private void showfunclist()
        {
            this.listViewFunc.Clear();
            this.listViewFunc.View = View.Details;
            this.listViewFunc.MultiSelect = false;
            this.listViewFunc.FullRowSelect = true;
            this.listViewFunc.GridLines = true;
            this.listViewFunc.Columns.Add("ID", 40);
            this.listViewFunc.Columns.Add("函数名称", 100);
            this.listViewFunc.Columns.Add("调用符号", 80);
            this.listViewFunc.Columns.Add("函数类型", 80);
            this.listViewFunc.Columns.Add("函数定义", 350);
            this.listViewFunc.Columns.Add("编写用户", 100);
            // Each refresh subscribes again, so the previous subscription is dropped first.
            this.listViewFunc.SelectedIndexChanged -= new EventHandler(listViewFunc_SelectedIndexChanged);
            this.listViewFunc.SelectedIndexChanged += new EventHandler(listViewFunc_SelectedIndexChanged);
            this.listViewFunc.DoubleClick -= new EventHandler(listViewFunc_DoubleClick);
            this.listViewFunc.DoubleClick += new EventHandler(listViewFunc_DoubleClick);
            // type desc lists prediction models first, then user functions, then system ones.
            Db.Cmd("select id,title,funcname,[type],exp,[autor] from func order by [type] desc");
            int rows = Db.DataTable(ref DT);
            if (rows > 0)
            {
                // Items[i] is the item just added, because the list was emptied first. The type
                // value must be 0, 1 or 2 to index typ and Cr.
                Row = DT.Select();
                for (int i = 0; i < rows; i++)
                {
                    this.listViewFunc.Items.Add(Row[i][0].ToString());
                    this.listViewFunc.Items[i].SubItems.Add(Row[i][1].ToString());
                    this.listViewFunc.Items[i].SubItems.Add(Row[i][2].ToString());
                    this.listViewFunc.Items[i].SubItems.Add(typ[Convert.ToInt16(Row[i][3])]);
                    this.listViewFunc.Items[i].SubItems.Add(Row[i][4].ToString());
                    this.listViewFunc.Items[i].SubItems.Add(Row[i][5].ToString());
                    this.listViewFunc.Items[i].ForeColor = Cr[Convert.ToInt16(Row[i][3])];
                }
            }
            // A refresh forgets the picked row on every tab, but funcid and value are kept for the
            // 添加函数 tab.
            id = "";
        }

        /// <summary>
        /// Rebuilds listViewConst, newest id first, and resets the constant editor to add mode; the
        /// edit boxes keep their text.
        /// </summary>
        private void showconstlist()
        {
            this.listViewConst.Clear();
            this.listViewConst.View = View.Details;
            this.listViewConst.MultiSelect = false;
            this.listViewConst.FullRowSelect = true;
            this.listViewConst.GridLines = true;
            this.listViewConst.Columns.Add("ID", 40);
            this.listViewConst.Columns.Add("常数名称", 100);
            this.listViewConst.Columns.Add("调用符号", 80);
            this.listViewConst.Columns.Add("常数数值", 300);
            this.listViewConst.SelectedIndexChanged -= new EventHandler(listViewConst_SelectedIndexChanged);
            this.listViewConst.SelectedIndexChanged += new EventHandler(listViewConst_SelectedIndexChanged);
            Db.Cmd("select id,title,constname,constvalue from const order by id desc");
            int rows = Db.DataTable(ref DT);
            if (rows > 0)
            {
                Row = DT.Select();
                for (int i = 0; i < rows; i++)
                {
                    // The column order id, name, symbol and value is the order the duplicate
                    // checks rely on: they read columns 1 and 2.
                    this.listViewConst.Items.Add(Row[i][0].ToString());
                    this.listViewConst.Items[i].SubItems.Add(Row[i][1].ToString());
                    this.listViewConst.Items[i].SubItems.Add(Row[i][2].ToString());
                    this.listViewConst.Items[i].SubItems.Add(Row[i][3].ToString());
                }
            }
            id = "";
            this.buttonConst.Text = "添加";
            this.buttonConstClear.Visible = false;
        }

        /// <summary>
        /// Rebuilds listViewOp ordered by sort, largest first. Column 3 holds the description that
        /// listViewOp_SelectedIndexChanged copies into textBoxOpExp.
        /// </summary>
        private void showoplist()
        {
            this.listViewOp.Clear();
            this.listViewOp.View = View.Details;
            this.listViewOp.MultiSelect = false;
            this.listViewOp.FullRowSelect = true;
            this.listViewOp.GridLines = true;
            this.listViewOp.Columns.Add("ID", 40);
            this.listViewOp.Columns.Add("运算符名称", 100);
            this.listViewOp.Columns.Add("使用符号", 80);
            this.listViewOp.Columns.Add("运算符说明", 400);
            this.listViewOp.SelectedIndexChanged -= new EventHandler(listViewOp_SelectedIndexChanged);
            this.listViewOp.SelectedIndexChanged += new EventHandler(listViewOp_SelectedIndexChanged);
            Db.Cmd("select id,title,operation,exp from operation order by sort desc");
            int rows = Db.DataTable(ref DT);
            if (rows > 0)
            {
                Row = DT.Select();
                for (int i = 0; i < rows; i++)
                {
                    this.listViewOp.Items.Add(Row[i][0].ToString());
                    this.listViewOp.Items[i].SubItems.Add(Row[i][1].ToString());
                    this.listViewOp.Items[i].SubItems.Add(Row[i][2].ToString());
                    this.listViewOp.Items[i].SubItems.Add(Row[i][3].ToString());
                }
            }
            // Add mode: no row picked on any tab is updated, and a new symbol can be typed.
            id = "";
            this.buttonOp.Text = "添加";
            this.textBoxOpLogo.Enabled = true;
        }

        /// <summary>
        /// Returns without a message when the name or symbol is blank. After that it works like
        /// buttonConst_Click: update by id, or insert when id is empty.
        /// </summary>
        private void buttonOp_Click(object sender, EventArgs e)
        {
            if (this.textBoxOpTitle.Text.Trim().Length == 0 || this.textBoxOpLogo.Text.Trim().Length == 0) return;
            if (id.Length > 0)
            {
                Db.Cmd("update [operation] set [title]=@title,[operation]=@operation,[exp]=@exp,[use]=@use where [id]=@id");
            }
            else
            {
                Db.Cmd("insert into [operation](title,operation,exp,use) values(@title,@operation,@exp,@use)");
            }
            Db.Parm("title", 50, this.textBoxOpTitle.Text.Trim());
            Db.Parm("operation", 50, this.textBoxOpLogo.Text.Trim());
            Db.Parm("exp", 50, this.textBoxOpExp.Text.Trim());
            // use is passed without a size, unlike the 50-character fields before it.
            Db.Parm("use", this.textBoxOpUse.Text.Trim());
            if (id.Length > 0)
            {
                Db.Parm("id", id);
            }
            Db.Execute();
            // showoplist clears id and unlocks the symbol box, then the boxes are emptied for the
            // next entry.
            showoplist();
            id = "";
            this.textBoxOpTitle.Text = "";
            this.textBoxOpLogo.Text = "";
            this.textBoxOpExp.Text = "";
            this.textBoxOpUse.Text = "";
            this.buttonOp.Text = "添加";
        }

        /// <summary>
        /// Puts the operator editor back in add mode and unlocks the symbol box, which editing a
        /// row had locked.
        /// </summary>
        private void buttonOpClear_Click(object sender, EventArgs e)
        {
            id = "";
            this.textBoxOpTitle.Text = "";
            this.textBoxOpLogo.Text = "";
            this.textBoxOpExp.Text = "";
            this.textBoxOpUse.Text = "";
            this.buttonOp.Text = "添加";
            this.textBoxOpLogo.Enabled = true;
        }

        /// <summary>
        /// Saves the 添加函数 tab in two tables: func, plus the CustomFunc row that holds the
        /// parameters and body. The button text picks add or edit.
        /// </summary>
        private void buttonFuncNew_Click(object sender, EventArgs e)
        {
            try
            {
                string name = this.textBoxFuncNewName.Text.Trim();
                string logo = this.textBoxFuncNewLogo.Text.Trim();
                string exp = this.textBoxFuncNewExp.Text.Trim();
                string use = this.textBoxFuncNewUse.Text.Trim();
                string help = this.textBoxFuncNewHelp.Text.Trim();
                var slen = logo.Length;
                int sType = 1;
                // Any combo text other than 预测模型 or 系统集成, including text typed freely into the
                // combo, is saved as type 1.
                if (cmbtype.Text == "预测模型")
                {
                    sType = 2;
                }
                else if (cmbtype.Text == typ[0])
                {
                    sType = 0;
                }
                if (this.buttonFuncNew.Text == "添加")
                {
                    string parm = textBoxFuncNewParm.Text.Trim();
                    string expr = textBoxFuncNewBody.Text.Trim();
                    // getfuncline rewrites expr through ref, so the stored body is the collapsed
                    // text and line is its count of non-empty lines.
                    int line = getfuncline(ref expr);
                    // One more than Db.FuncId(). It is stored as func.funcvalue and as
                    // CustomFunc.id, which links the two new rows.
                    int fvalue = Db.FuncId() + 1;
                    Db.Cmd("Insert into func(title,funcname,funcvalue,sort,exp,use,txt,type) values(@title,@funcname,@funcvalue,@sort,@exp,@use,@txt,@type)");
                    Db.Parm("title", 50, name);
                    Db.Parm("funcname", 50, logo);
                    Db.Parm("funcvalue", fvalue);
                    // sort is the symbol length, for example 3 for "log".
                    Db.Parm("sort", slen);
                    Db.Parm("exp", 50, exp);
                    Db.Parm("use", 250, use);
                    Db.Parm("txt", help);
                    Db.Parm("type", sType);
                    Db.Execute();
                    Db.Cmd("Insert into CustomFunc(id,parm,expression,line) values(@id,@parm,@expression,@line)");
                    Db.Parm("id", fvalue);
                    Db.Parm("parm", 50, parm);
                    Db.Parm("expression", expr);
                    Db.Parm("line", line);
                    Db.Execute();
                    this.textBoxFuncNewExp.Text = "";
                    this.textBoxFuncNewUse.Text = "";
                    this.textBoxFuncNewLogo.Text = "";
                    this.textBoxFuncNewName.Text = "";
                    this.textBoxFuncNewHelp.Text = "";
                    this.textBoxFuncNewParm.Text = "";
                    this.textBoxFuncNewBody.Text = "";
                }
                else
                {
                    Db.Cmd("update [func] set [title]=@title,[funcname]=@funcname,[exp]=@exp,[use]=@use,[sort]=@sort,[txt]=@txt,[type]=@type where [id]=@id");
                    Db.Parm("title", 50, name);
                    Db.Parm("funcname", 50, logo);
                    Db.Parm("exp", 50, exp);
                    Db.Parm("use", 250, use);
                    Db.Parm("sort", slen);
                    Db.Parm("txt", help);
                    Db.Parm("type", sType);
                    // funcid, not id, because single clicks after the double-click may have moved
                    // id.
                    Db.Parm("id", funcid);
                    Db.Execute();
                    // Type 0 rows hold the locked placeholder text in the parameter and body
                    // boxes, so their CustomFunc row is left untouched.
                    if (sType > 0)
                    {
                        string parm = textBoxFuncNewParm.Text.Trim();
                        string expr = textBoxFuncNewBody.Text.Trim();
                        int line = getfuncline(ref expr);
                        Db.Cmd("update [CustomFunc] set [parm]=@parm,[expression]=@expression,[line]=@line  where [id]=@id");
                        Db.Parm("parm", 50, parm);
                        Db.Parm("expression", expr);
                        Db.Parm("line", line);
                        // value is the funcvalue read at double-click, the key of the CustomFunc
                        // row.
                        Db.Parm("id", value);
                        Db.Execute();
                    }
                    showfunclist();
                    this.tabControl2.SelectedIndex = 0;
                    this.buttonFuncNew.Text = "添加";
                    this.textBoxFuncNewExp.Text = "";
                    this.textBoxFuncNewUse.Text = "";
                    this.textBoxFuncNewLogo.Text = "";
                    this.textBoxFuncNewName.Text = "";
                    this.textBoxFuncNewHelp.Text = "";
                    this.textBoxFuncNewParm.Text = "";
                    this.textBoxFuncNewBody.Text = "";
                }
                // InitFunc and the list refresh follow either branch. Any exception skips them and
                // is swallowed without a message; database steps that ran before it stay done.
                InitFunc();
                showfunclist();
            }
            catch { }
        }

        private void buttonFuncClear_Click(object sender, EventArgs e)
        {
            // Add mode is set first, so that checkfuncnew, run as each box empties, disables
            // the button.
            // The type goes back to user function, the default that FrmSet_Load sets.
            id = "";
            this.buttonFuncNew.Text = "添加";
            this.cmbtype.Text = this.typ[1];
            this.textBoxFuncNewExp.Text = "";
            this.textBoxFuncNewUse.Text = "";
            this.textBoxFuncNewLogo.Text = "";
            this.textBoxFuncNewName.Text = "";
            this.textBoxFuncNewHelp.Text = "";
            this.textBoxFuncNewParm.Text = "";
            this.textBoxFuncNewBody.Text = "";
            // Unlocks the boxes that loading a system function disabled.
            this.textBoxFuncNewParm.Enabled = true;
            this.textBoxFuncNewBody.Enabled = true;
        }

        /// <summary>
        /// Marks label10 with √ for a unique name or × for a duplicate, then lets checkfuncnew
        /// decide the add button. Names are compared with column 1 of listViewFunc, skipping the
        /// row whose key is in id. An empty name blanks the label, which checkfuncnew treats as not
        /// valid.
        /// </summary>
        private void textBoxFuncNewName_TextChanged(object sender, EventArgs e)
        {
            if (textBoxFuncNewName.Text.Length == 0)
            {
                label10.Text = "";
                checkfuncnew();
            }
            else
            {
                label10.Text = "√";
                label10.ForeColor = Color.Green;
                textBoxFuncNewName.ForeColor = Color.Green;
                ListView.ListViewItemCollection items = listViewFunc.Items;
                foreach (ListViewItem item in items)
                {
                    string name = item.SubItems[1].Text;
                    // Example: a listed function with id 7 named "平方". Typing that name gives ×
                    // while id is "", and √ while id is "7".
                    if (name == textBoxFuncNewName.Text && id != item.SubItems[0].Text)
                    {
                        label10.Text = "×";
                        label10.ForeColor = Color.Red;
                        textBoxFuncNewName.ForeColor = Color.Red; break;
                    }
                }
                checkfuncnew();
            }
        }

        /// <summary>
        /// Same rule as the name check, writing label11 and comparing with the symbol in column 2.
        /// </summary>
        private void textBoxFuncNewLogo_TextChanged(object sender, EventArgs e)
        {
            if (textBoxFuncNewLogo.Text.Length == 0)
            {
                label11.Text = "";
                checkfuncnew();
            }
            else
            {
                label11.Text = "√";
                label11.ForeColor = Color.Green;
                textBoxFuncNewLogo.ForeColor = Color.Green;
                ListView.ListViewItemCollection items = listViewFunc.Items;
                foreach (ListViewItem item in items)
                {
                    string name = item.SubItems[2].Text;
                    if (name == textBoxFuncNewLogo.Text && id != item.SubItems[0].Text)
                    {
                        label11.Text = "×";
                        label11.ForeColor = Color.Red;
                        textBoxFuncNewLogo.ForeColor = Color.Red; break;
                    }
                }
                checkfuncnew();
            }
        }

        /// <summary>
        /// Keeps the parameter list comma-separated. Setting Text raises this handler again, so the
        /// rewrites repeat: "a  b" becomes "a,,b" and then "a,b". A match at index 0 is not
        /// rewritten.
        /// </summary>
        private void textBoxFuncNewParm_TextChanged(object sender, EventArgs e)
        {
            string s = textBoxFuncNewParm.Text.Trim();
            if (s.IndexOf(" ") > 0)
            {
                s = s.Replace(" ", ",");
                textBoxFuncNewParm.Text = s;
            }
            else if (s.IndexOf(",,") > 0)
            {
                s = s.Replace(",,", ",");
                textBoxFuncNewParm.Text = s;
            }
        }

        /// <summary>
        /// Only the body length matters here; checkfuncnew re-reads it with both check labels.
        /// </summary>
        private void textBoxFuncNewBody_TextChanged(object sender, EventArgs e)
        {
            checkfuncnew();
        }

        /// <summary>
        /// Quick-edit name check on the list tab, against column 1, skipping the row in id; the
        /// symbol box's red state also keeps buttonFunc off.
        /// </summary>
        private void textBoxFuncEdit_TextChanged(object sender, EventArgs e)
        {
            buttonFunc.Enabled = textBoxFuncLogo.ForeColor != Color.Red;
            if (textBoxFuncEdit.Text.Length == 0)
            {
                buttonFunc.Enabled = false;
            }
            else
            {
                textBoxFuncEdit.ForeColor = Color.Green;
                ListView.ListViewItemCollection items = listViewFunc.Items;
                foreach (ListViewItem item in items)
                {
                    string name = item.SubItems[1].Text;
                    if (name == textBoxFuncEdit.Text && id != item.SubItems[0].Text)
                    {
                        buttonFunc.Enabled = false;
                        textBoxFuncEdit.ForeColor = Color.Red; break;
                    }
                }
            }
        }

        /// <summary>
        /// Quick-edit symbol check against column 2, combined with the name box's red state as
        /// above.
        /// </summary>
        private void textBoxFuncLogo_TextChanged(object sender, EventArgs e)
        {
            buttonFunc.Enabled = textBoxFuncEdit.ForeColor != Color.Red;
            if (textBoxFuncLogo.Text.Length == 0)
            {
                buttonFunc.Enabled = false;
            }
            else
            {
                textBoxFuncLogo.ForeColor = Color.Green;
                ListView.ListViewItemCollection items = listViewFunc.Items;
                foreach (ListViewItem item in items)
                {
                    string name = item.SubItems[2].Text;
                    if (name == textBoxFuncLogo.Text && id != item.SubItems[0].Text)
                    {
                        buttonFunc.Enabled = false;
                        textBoxFuncLogo.ForeColor = Color.Red; break;
                    }
                }
            }
        }

        /// <summary>
        /// Dashes are removed before the length test, so "AAAAA-BBBBB-CCCCC-DDDDD-EEEEE" passes as
        /// 25 characters. A successful check only shows a message, and the registered look is
        /// applied by FrmSet_Load the next time the form opens.
        /// </summary>
        private void btReg_Click(object sender, EventArgs e)
        {
            string rcode = tReg.Text.Trim().Replace("-", "");
            if (rcode.Length == 25)
            {
                bool b = RegInfo.Check(rcode);
                if (b)
                {
                    MessageBox.Show("注册成功!");
                }
                else
                {
                    MessageBox.Show("注册码不正确!");
                    tReg.Focus();
                }
            }
            else
            {
                MessageBox.Show("请输入25位注册码!");
                tReg.Focus();
            }
        }

        private void btnNote_Click(object sender, EventArgs e)
        {
            string note = tNote.Text.Trim();
            // A note needs at least 3 characters after trimming.
            if(note.Length < 3)
            {
                MessageBox.Show("请先填写你的宝贵建议再提交!");
                return;
            }

            Mail mail = new Mail(RegInfo.Info.Email);
            mail.Info.Name = "实用数学软件";
            mail.Info.Subject = "提建议";
            // The body joins machine details, the date, usage count, registration flag and the
            // note with HTML line breaks.
            mail.Info.Body = "机器码:" + RegInfo.Info.Computer + "<br>序列号:" + RegInfo.MacCode + "<br>日期:" + DateTime.Now.ToLongDateString() + "<br>版本" + RegInfo.Ver + "<br>使用次数:" + RegInfo.Info.UseCount + "<br>注册标识:" + RegInfo.Info.IsReg + "<br>建议:" + note;
            // The box is cleared only when Send reports success, so a failed send keeps the text
            // for a retry.
            if (mail.Send())
            {
                MessageBox.Show("信息已提交!感谢你的支持!");
                tNote.Text = "";
            }
            else
            {
                MessageBox.Show("信息提交失败,请检查你的网络是连通,然后重试!");
            }
        }

        /// <summary>
        /// Starts GetReg with this payment type, then opens an order page. The page address carries
        /// the URL-escaped name and mail, and the machine code. GetReg runs concurrently with the
        /// page opening.
        /// </summary>
        private void btnSkycn_Click(object sender, EventArgs e)
        {
            PayType = "天空注册";
            if (CheckNameMail())
            {
                new Thread(GetReg).Start();
                Open("http://shareware.skycn.com/orderform.php?purtype=unreg&soft_id=YOUR_SOFT_ID&userpname_GET=" + Uri.EscapeDataString(tUser.Text.Trim()) + "&usermcode_GET=" + RegInfo.Info.MacCode + "&usermail1_GET=" + Uri.EscapeDataString(tMail.Text.Trim()));
            }
        }

        private void btnNewHua_Click(object sender, EventArgs e)
        {
            PayType = "华军注册";
            if (CheckNameMail())
            {
                new Thread(GetReg).Start();
                Open("http://www.pcsoft.com.cn/order/form_set_order_v2.aspx?cardID=YOUR_CARD_ID&userpname_GET=" + Uri.EscapeDataString(tUser.Text.Trim()) + "&usermcode_GET=" + RegInfo.Info.MacCode + "&usermail1_GET=" + Uri.EscapeDataString(tMail.Text.Trim()));
            }
        }

        /// <summary>
        /// Bank and transfer payments open no page; they only start GetReg.
        /// </summary>
        private void btnBank_Click(object sender, EventArgs e)
        {
            PayType = "银行汇款";
            if (CheckNameMail())
            {
                new Thread(GetReg).Start();
            }
        }

        private void btnQQ_Click(object sender, EventArgs e)
        {
            PayType = "财富通支付";
            if (CheckNameMail())
            {
                new Thread(GetReg).Start();
            }
        }

        /// <summary>
        /// Runs on the thread started by a payment button, so the click handler returns without
        /// waiting. It reads the name, mail and PayType when it runs.
        /// </summary>
        private void GetReg()
        {
            RegInfo.GetReg(tUser.Text.Trim(), tMail.Text.Trim(), PayType);
        }

        /// <summary>
        /// The name is checked before the mail, focus goes to the first empty box, and true means
        /// only that both are non-empty after trimming; the mail format is not checked.
        /// </summary>
        private bool CheckNameMail()
        {
            if (tUser.Text.Trim().Length < 1)
            {
                MessageBox.Show("请填写你的姓名");
                tUser.Focus();
                return false;
            }
            else if (tMail.Text.Trim().Length < 1)
            {
                MessageBox.Show("请填写你的邮箱");
                tMail.Focus();
                return false;
            }
            return true;
        }
    }
}
