using System;
using System.Drawing;
using System.Linq;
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

        [Fact]
        public void TakenConstantSymbolIsRefused()
        {
            Invoke("showconstlist");
            Field<TextBox>("textBoxConstEditName").Text = "假圆周率";
            Field<TextBox>("textBoxConstEditLogo").Text = "pi";
            Assert.False(Field<Button>("buttonConst").Enabled);
            Assert.Equal(Color.Red, Field<TextBox>("textBoxConstEditLogo").ForeColor);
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
            Assert.Equal("乘方", ops.Items.Cast<ListViewItem>().First(i => i.Text == "7").SubItems[1].Text);
            Assert.Contains(ops.Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "@1");
            Assert.Contains(ops.Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "@2");
        }

        void AddOperator(string title, string symbol)
        {
            Field<TextBox>("textBoxOpTitle").Text = title;
            Field<TextBox>("textBoxOpLogo").Text = symbol;
            Handler("buttonOp_Click");
        }
    }
}
