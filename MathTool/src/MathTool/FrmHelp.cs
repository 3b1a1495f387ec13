/*
 * Shows a help browser over the program's database: a tree of topics grouped by category, a search
 * box that replaces the tree with flat matches, and a text pane with the chosen topic's details.
 * ShowDirList and SoList both rebuild the tree and refill the Info map from displayed title to
 * "table=id". TvHelp_AfterSelect uses that map to pass table and id to ShowTxt. The queries share
 * the inherited DT and Row fields, and each block reads Row before the next query overwrites them.
 * The menu buttons hand off to another form through Run and then close this one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MathTool
{
    public partial class FrmHelp : MainClass
    {
        /// <summary>
        /// Maps each displayed topic title to "table=id", for example "func=7". Only the first
        /// record with a given title is kept, so two nodes with the same text both open that first
        /// record.
        /// </summary>
        Dictionary<string, string> Info = new Dictionary<string, string>();
        public FrmHelp()
        {
            InitializeComponent();

            // The array order matches the numbers passed to run (0 to 3), with the help button
            // last at index 4, the value given as menubg's second argument.
            Button[] Buttons = {this.buttonCalc,this.buttonImg,this.buttonForecast,this.buttonSet,this.buttonHelp};
            menubg(Buttons, 4);
            // With this set, resizing raises Paint, and the Paint handler FrmHelp_ResizeEnd
            // enforces the minimum size.
            this.ResizeRedraw = true;
            this.Text = Title("帮助系统");
            // Fills the tree with the full category listing before the form is shown.
            ShowDirList();

        }
        private void buttonCalc_Click(object sender, EventArgs e){run(0);}
        private void buttonImg_Click(object sender, EventArgs e){run(1);}
        private void buttonForecast_Click(object sender, EventArgs e){run(2);}
        private void buttonSet_Click(object sender, EventArgs e){run(3);}
        private void buttonHelp_Click(object sender, EventArgs e){}
        /// <summary>
        /// Run gets the form number first; Close then raises FormClosed, which reaches Frm_End and
        /// EndProc.
        /// </summary>
        private void run(int frm)
        {
            Run(frm);
            this.Close();
        }
        private void Frm_End(object sender, EventArgs e){EndProc();}
        /// <summary>
        /// Wired to Paint, so it runs on every repaint and not only when a resize ends. A size of
        /// zero or less is left alone; a width of 600 becomes 728, and a height of 400 becomes 480.
        /// </summary>
        private void FrmHelp_ResizeEnd(object sender, EventArgs e)
        {

            int w = this.Width;
            int h = this.Height;
            if (w > 0 && w < 728) this.Width = 728;
            if (h > 0 && h < 480) this.Height = 480;

            
        }

        /// <summary>
        /// Rebuilds the tree on every keystroke. Any text runs a search, and clearing the box
        /// brings back the category listing.
        /// </summary>
        private void tHelp_TextChanged(object sender, EventArgs e)
        {
            string str = tHelp.Text;
            if (str.Length > 0)
            {
                SoList(str);
            }
            else
            {
                ShowDirList();
            }
        }
        /// <summary>
        /// Clears Info and the tree, then adds one root node per category, each with one child per
        /// row of its table. Root lines are switched on here and off in SoList, so the look of the
        /// tree shows which mode is active.
        /// </summary>
        private void ShowDirList()
        {
            Info.Clear();
            TvHelp.Nodes.Clear();
            TvHelp.ShowRootLines = true;
            Dictionary<int, TreeNode> nodes = new Dictionary<int, TreeNode>();
            nodes.Add(1002,new TreeNode("预测方法"));
	        nodes.Add(1001,new TreeNode("自定义函数"));
            nodes.Add(1000,new TreeNode("系统函数"));
            nodes.Add(2000, new TreeNode("运算符"));
            nodes.Add(3000,new TreeNode("常量"));
            nodes.Add(4000,new TreeNode("其他相关说明"));
            // k is the index of the root just added, so TvHelp.Nodes[k] is always nodes[ii],
            // whatever order the keys come back in.
            int k = 0;
            int i, j;
            string title;
            foreach (int ii in nodes.Keys)
            {
                i = 0;
                j = 0;
                TvHelp.Nodes.Add(nodes[ii]);
                switch (ii)
                {
                    // The three function categories read the same table, split by its type column
                    // (2, 1 and 0), with the newest added first.
                    case 1002:
                        Db.Cmd("select [id],[title] from [func] where [type]=2 order by [addtime] desc");
                        // The return value is used as the row count that bounds the loop over Row.
                        j = Db.DataTable(ref DT);
                        if (j > 0)
                        {
                            Row = DT.Select();
                            for (; i < j; i++)
                            {
                                title = Row[i][1].ToString();
                                // A title already in Info still gets a node, but the node points
                                // to the earlier record.
                                if (!Info.ContainsKey(title)) {
                                    Info.Add(title, "func=" + Row[i][0].ToString());
                                }
                                TvHelp.Nodes[k].Nodes.Add(new TreeNode(title));
                            }
                        }
                        break;
                    case 1001:
                        Db.Cmd("select [id],[title] from [func] where [type]=1 order by [addtime] desc");
                        j = Db.DataTable(ref DT);
                        if (j > 0)
                        {
                            Row = DT.Select();
                            for (; i < j; i++)
                            {
                                title = Row[i][1].ToString();
                                if (!Info.ContainsKey(title))
                                {
                                    Info.Add(title, "func=" + Row[i][0].ToString());
                                }
                                TvHelp.Nodes[k].Nodes.Add(new TreeNode(title));
                            }
                        }
                        break;
                    case 1000:
                        Db.Cmd("select [id],[title] from [func] where [type]=0 order by [addtime] desc");
                        j = Db.DataTable(ref DT);
                        if (j > 0)
                        {
                            Row = DT.Select();
                            for (; i < j; i++)
                            {
                                title = Row[i][1].ToString();
                                if (!Info.ContainsKey(title))
                                {
                                    Info.Add(title, "func=" + Row[i][0].ToString());
                                }
                                TvHelp.Nodes[k].Nodes.Add(new TreeNode(title));
                            }
                        }
                        break;
                    // Operators and constants are read with no ORDER BY, so their order is
                    // whatever the database returns.
                    case 2000:
                        Db.Cmd("select [id],[title] from [Operation] ");
                        j = Db.DataTable(ref DT);
                        if (j > 0)
                        {
                            Row = DT.Select();
                            for (; i < j; i++)
                            {
                                title = Row[i][1].ToString();
                                if (!Info.ContainsKey(title)) {
                                    Info.Add(title, "Operation=" + Row[i][0].ToString());
                                }
                                TvHelp.Nodes[k].Nodes.Add(new TreeNode(title));
                            }
                        }
                        break;
                    case 3000:
                        Db.Cmd("select [id],[title] from [const] ");
                        j = Db.DataTable(ref DT);
                        if (j > 0)
                        {
                            Row = DT.Select();
                            for (; i < j; i++)
                            {
                                title = Row[i][1].ToString();
                                if (!Info.ContainsKey(title))
                                {
                                    Info.Add(title, "const=" + Row[i][0].ToString());
                                }
                                TvHelp.Nodes[k].Nodes.Add(new TreeNode(title));
                            }
                        }
                        break;
                    // Other notes are listed oldest first, the reverse of the function lists.
                    case 4000:
                        Db.Cmd("select [id],[title] from [useinfo] order by addtime");
                        j = Db.DataTable(ref DT);
                        if (j > 0)
                        {
                            Row = DT.Select();
                            for (; i < j; i++)
                            {
                                title = Row[i][1].ToString();
                                if (!Info.ContainsKey(title)) {
                                    Info.Add(title, "useinfo=" + Row[i][0].ToString());
                                }
                                TvHelp.Nodes[k].Nodes.Add(new TreeNode(title));
                            }
                        }
                        break;
                }
                k++;
            }
        }
        /// <summary>
        /// Searches four tables for the text and lists every hit as a top-level node, with no
        /// category grouping. The pane then shows either the count of hits or a no-match message.
        /// </summary>
        private void SoList(string title)
        { 
            Info.Clear();
            TvHelp.Nodes.Clear();
            TvHelp.ShowRootLines = false;
            int found=0;
            int i, j;
            string stitle;
            // Single quotes are doubled so the typed text stays inside the quoted LIKE pattern;
            // the % on each side matches it anywhere in the field.
            string key = title.Replace("'", "''");
            // A function hits if its title, txt or exp field contains the text.
            Db.Cmd("select [id],[title],[exp] from [func] where (title like '%"+key+"%') OR (txt like '%"+key+"%') OR (exp like '%"+key+"%')");
            j = Db.DataTable(ref DT);
            if (j > 0)
            {
                i=0;
                Row = DT.Select();
                while (i < j)
                { 
                    stitle=Row[i][1].ToString();
                    if (!Info.ContainsKey(stitle)) {
                        Info.Add(stitle, "func=" + Row[i][0].ToString());
                    }
                    TvHelp.Nodes.Add(new TreeNode(stitle));
                    i++;
                }
                // found counts rows, not titles, so it can be larger than the number of distinct
                // titles in Info.
                found += j;
            }

            Db.Cmd("select [id],[title],[exp] from [Operation] where (title like '%" + key + "%') OR (txt like '%" + key + "%') OR (exp like '%" + key + "%')");
            j = Db.DataTable(ref DT);
            if (j > 0)
            {
                i = 0;
                Row = DT.Select();
                while (i < j)
                {
                    stitle = Row[i][1].ToString();
                    if (!Info.ContainsKey(stitle))
                    {
                        Info.Add(stitle, "Operation=" + Row[i][0].ToString());
                    }
                    TvHelp.Nodes.Add(new TreeNode(stitle));
                    i++;
                }
                found += j;
            }
            Db.Cmd("select [id],[title],[exp] from [Const] where (title like '%" + key + "%') OR (txt like '%" + key + "%') OR (exp like '%" + key + "%')");
            j = Db.DataTable(ref DT);
            if (j > 0)
            {
                i = 0;
                Row = DT.Select();
                while (i < j)
                {
                    stitle = Row[i][1].ToString();
                    if (!Info.ContainsKey(stitle))
                    {
                        Info.Add(stitle, "Const=" + Row[i][0].ToString());
                    }
                    TvHelp.Nodes.Add(new TreeNode(stitle));
                    i++;
                }
                found += j;
            }

            // Notes are matched on title and txt only; the third selected column is never read.
            Db.Cmd("select [id],[title],[addtime] from [useinfo] where (title like '%" + key + "%') OR (txt like '%" + key + "%')");
            j = Db.DataTable(ref DT);
            if (j > 0)
            {
                i = 0;
                Row = DT.Select();
                while (i < j)
                {
                    stitle = Row[i][1].ToString();
                    if (!Info.ContainsKey(stitle))
                    {
                        Info.Add(stitle, "useinfo=" + Row[i][0].ToString());
                    }
                    TvHelp.Nodes.Add(new TreeNode(stitle));
                    i++;
                }
                found += j;
            }
            if (found > 0)
            {
                // The raw search text is shown here, not the escaped key.
                RtHelp.Text = "找到与 " + title + " 相关主题 " + found.ToString() + " 条";
            }
            else 
            {
                RtHelp.Text = "没有找到与 " + title + " 相关主题";
            }
        }

        /// <summary>
        /// A selected node is looked up by its text. Matches from Info go to ShowTxt, and a
        /// category root shows its own name. Info is checked first, so a topic named like a
        /// category opens that topic instead.
        /// </summary>
        private void TvHelp_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var itemselect = e.Node.Text;
            if (Info.ContainsKey(itemselect))
            {
                // "func=7" splits into table "func" and id "7", which ShowTxt takes as (id,
                // table).
                string[] lst=Info[itemselect].Split('=');
                ShowTxt(lst[1],lst[0]);
            }else if (itemselect == "预测方法")
            {
                RtHelp.Text = "预测方法";
            }
            else if (itemselect == "自定义函数")
            {
                RtHelp.Text = "自定义函数";
            }
            else if (itemselect == "系统函数")
            {
                RtHelp.Text = "系统函数";
            }
            else if (itemselect == "运算符")
            {
                RtHelp.Text = "运算符";
            }
            else if (itemselect == "常量")
            {
                RtHelp.Text = "常量";
            }
            else if (itemselect == "其他相关说明")
            {
                RtHelp.Text = "其他相关说明";
            }
        }
        /// <summary>
        /// Loads one record by id from the named table into the pane. An empty table name returns
        /// at once and leaves the pane as it was.
        /// </summary>
        private void ShowTxt(string ids,string dataname)
        {
            if (dataname.Length < 1) return;
            int i;
            // Note records have only a title and a body, which are shown on two lines.
            if (dataname == "useinfo")
            {
                Db.Cmd("select title,txt from " + dataname + " where id=" + ids);
                i = Db.DataTable(ref DT);
                if (i > 0)
                {
                    Row = DT.Select();
                    RtHelp.Text = Row[0][0].ToString() + "\r\n" + Row[0][1].ToString();
                }
                else
                {
                    RtHelp.Text = "没有相关信息!";
                }
            }
            else
            {
                // For functions, operators and constants the topic line is always shown. The
                // description, usage and details sections are added only when their field is not
                // empty; a record with an empty exp goes straight from the topic line to the usage
                // section.
                Db.Cmd("select title,exp,use,txt from " + dataname + " where id=" + ids);
                i = Db.DataTable(ref DT);
                if (i > 0)
                {
                    Row = DT.Select();

                    string rtxt = "主题:" + Row[0][0].ToString();

                    if (Row[0][1].ToString().Length > 0)
                    {
                        rtxt = rtxt + "\r\n说明:" + Row[0][1].ToString();
                    }
                    if (Row[0][2].ToString().Length > 0)
                    {
                        rtxt = rtxt + "\r\n用法:\r\n" + Row[0][2].ToString();
                    }
                    if (Row[0][3].ToString().Length > 0)
                    {
                        rtxt = rtxt + "\r\n详情:\r\n" + Row[0][3].ToString();
                    }
                    RtHelp.Text = rtxt;
                }
                else
                {
                    RtHelp.Text = "没有相关信息!";
                }
            }
        }
    }
}
