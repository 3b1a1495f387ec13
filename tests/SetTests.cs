using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// The settings screen: FrmSet's lists, boxes and 添加/清空 handlers on the function, operator
    /// and constant tabs.
    /// </summary>
    public class SetTests : ScreenTest<FrmSet>
    {
        /// <summary>
        /// Selects the row of list whose id column is id, as a click does.
        /// </summary>
        void Pick(string list, string id, string handler)
        {
            ListView lv = Field<ListView>(list);
            // Mono keeps no selection for a list whose window is not made yet.
            IntPtr made = lv.Handle;
            foreach (ListViewItem item in lv.Items)
                item.Selected = item.Text == id;
            Handler(handler);
        }

        /// <summary>
        /// Types each box, text pairs in order, and tells whether button is then enabled.
        /// </summary>
        bool Typed(string button, params string[] boxText)
        {
            for (int i = 0; i < boxText.Length; i += 2)
                Field<TextBox>(boxText[i]).Text = boxText[i + 1];
            return Field<Button>(button).Enabled;
        }

        [Fact]
        public void TakenNameOrSymbolIsRefusedWhicheverIsTypedLast()
        {
            Invoke("showconstlist");
            Assert.False(Typed("buttonConst", "textBoxConstEditName", "假圆周率", "textBoxConstEditLogo", "pi"));
            Assert.Equal(Color.Red, Field<TextBox>("textBoxConstEditLogo").ForeColor);
            Handler("buttonConstClear_Click");
            Assert.False(Typed("buttonConst", "textBoxConstEditLogo", "pi", "textBoxConstEditName", "假圆周率"));
            Handler("buttonConstClear_Click");
            Assert.False(Typed("buttonConst", "textBoxConstEditName", "圆周率", "textBoxConstEditLogo", "zz"));
            Handler("buttonConstClear_Click");
            Assert.True(Typed("buttonConst", "textBoxConstEditName", "重力加速度", "textBoxConstEditLogo", "g"));

            // The quick edit on the function list, with avg picked: 组合数 is c's name, sin a symbol.
            Invoke("showfunclist");
            Pick("listViewFunc", "20", "listViewFunc_SelectedIndexChanged");
            Assert.False(Typed("buttonFunc", "textBoxFuncEdit", "组合数", "textBoxFuncLogo", "avg2"));
            Pick("listViewFunc", "20", "listViewFunc_SelectedIndexChanged");
            Assert.False(Typed("buttonFunc", "textBoxFuncLogo", "sin", "textBoxFuncEdit", "平均值"));
        }

        [Fact]
        public void ClearAfterEditLeavesAddDisabled()
        {
            Invoke("showfunclist");
            Pick("listViewFunc", "7", "listViewFunc_DoubleClick");
            Assert.Equal("修改", Field<Button>("buttonFuncNew").Text);
            Handler("buttonFuncClear_Click");
            Assert.Equal("添加", Field<Button>("buttonFuncNew").Text);
            Assert.False(Field<Button>("buttonFuncNew").Enabled);
            // Function 7 is a system function; what is added next is a user function again.
            Assert.Equal("用户函数", Field<ComboBox>("cmbtype").Text);
        }

        [Fact]
        public void NewOperatorIsAddedAfterAPickOnAnyTab()
        {
            Invoke("showfunclist");
            Pick("listViewFunc", "7", "listViewFunc_SelectedIndexChanged");
            Invoke("showoplist");
            AddOperator("新运算一", "@1");

            Pick("listViewOp", "7", "listViewOp_SelectedIndexChanged");
            Handler("buttonOpClear_Click");
            Assert.True(Field<TextBox>("textBoxOpLogo").Enabled);
            AddOperator("新运算二", "@2");

            ListView ops = Field<ListView>("listViewOp");
            Assert.Equal("乘方", Title("listViewOp", "7"));
            Assert.Contains(ops.Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "@1");
            Assert.Contains(ops.Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "@2");
        }

        void AddOperator(string title, string symbol)
        {
            Field<TextBox>("textBoxOpTitle").Text = title;
            Field<TextBox>("textBoxOpLogo").Text = symbol;
            Handler("buttonOp_Click");
        }

        [Fact]
        public void QuickEditUpdatesNoRowPickedOnAnotherTab()
        {
            Invoke("showfunclist");
            Pick("listViewFunc", "20", "listViewFunc_SelectedIndexChanged");
            Invoke("showoplist");
            Pick("listViewOp", "9", "listViewOp_SelectedIndexChanged");
            Invoke("showfunclist");
            Field<TextBox>("textBoxFuncUse").Text += "。";
            Handler("buttonFunc_Click");
            Assert.Equal("正切函数", Title("listViewFunc", "9"));
        }

        [Fact]
        public void EditOnTheAddTabUpdatesTheDoubleClickedRow()
        {
            AddFunc("用户函数f", "f", "x", "sin(x)", 1);
            Invoke("showfunclist");
            string f = Field<ListView>("listViewFunc").Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == "f").Text;
            Pick("listViewFunc", f, "listViewFunc_DoubleClick");
            Pick("listViewFunc", "7", "listViewFunc_SelectedIndexChanged");
            Field<TextBox>("textBoxFuncNewName").Text = "用户函数g";
            Handler("buttonFuncNew_Click");
            Assert.Equal("正弦函数", Title("listViewFunc", "7"));
            Assert.Equal("用户函数g", Title("listViewFunc", f));
        }

        [Fact]
        public void RefreshedListsRunEachHandlerOnce()
        {
            // Switching tabs and saving refresh the lists again and again.
            foreach (string show in new[] { "showfunclist", "showoplist", "showconstlist" })
                for (int i = 0; i < 3; i++) Invoke(show);
            Assert.Equal(1, Handlers("listViewFunc", typeof(ListView), "SelectedIndexChangedEvent"));
            Assert.Equal(1, Handlers("listViewFunc", typeof(Control), "DoubleClickEvent"));
            Assert.Equal(1, Handlers("listViewOp", typeof(ListView), "SelectedIndexChangedEvent"));
            Assert.Equal(1, Handlers("listViewConst", typeof(ListView), "SelectedIndexChangedEvent"));
        }

        /// <summary>
        /// How many handlers list runs for the event that Mono keys with owner's static field key.
        /// </summary>
        int Handlers(string list, Type owner, string key)
        {
            object k = owner.GetField(key, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Field<ListView>(list));
            return events[k].GetInvocationList().Length;
        }

        /// <summary>
        /// The name column of list's row id.
        /// </summary>
        string Title(string list, string id)
        {
            return Field<ListView>(list).Items.Cast<ListViewItem>().First(i => i.Text == id).SubItems[1].Text;
        }
    }
}
