/*
 * Drives FrmMain's calculation through its handlers and checks the text added to the results box
 * and the status message. Each result is appended as the expression, its value and a blank line.
 * The form keeps variables and the box's earlier text between calls, so Compute returns only the
 * new part.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// The calculator screen: FrmMain's 计算 handler driven with a typed expression.
    /// </summary>
    public class FrmMainTests : ScreenTest<FrmMain>
    {
        /// <summary>
        /// Types exp and clicks 计算; returns what the results box gained.
        /// </summary>
        string Compute(string exp)
        {
            TextBox result = Field<TextBox>("txtResult");
            // The box keeps earlier results, so the length before the click marks where the new
            // text starts.
            int n = result.Text.Length;
            Field<TextBox>("txtExp").Text = exp;
            Handler("btCalc_Click");
            return result.Text.Substring(n);
        }

        [Fact]
        public void ScalarShowsItsValue()
        {
            Assert.Equal("1+2*3\r\n7\r\n\r\n", Compute("1+2*3"));
        }

        [Fact]
        public void MatrixInverse()
        {
            Assert.Equal("(1,2;3,4)[-1]\r\n-2,1;1.5,-0.5\r\n\r\n", Compute("(1,2;3,4)[-1]"));
        }

        [Fact]
        public void AssignmentThenUse()
        {
            // An assignment echoes itself as its value, and b then stays defined for the next call
            // on the same form.
            Assert.Equal("b=1,2,3\r\nb=1,2,3\r\n\r\n", Compute("b=1,2,3"));
            Assert.Equal("sum(b)\r\n6\r\n\r\n", Compute("sum(b)"));
        }

        [Fact]
        public void SystemShowsSolutions()
        {
            string s = Compute("{x+y=3 x-y=1}");
            Assert.Contains("x=2", s);
            Assert.Contains("y=1", s);
        }

        [Fact]
        public void UserFunctionByName()
        {
            AddFunc("fab", "fab", "a,b", "return a*b+1", 1);
            Assert.Equal("fab(2,3)\r\n7\r\n\r\n", Compute("fab(2,3)"));
        }

        [Fact]
        public void PrintedLinesComeFirst()
        {
            // A print line with {a} shows a's value, and printed lines appear before the returned
            // value.
            AddFunc("fpr", "fpr", "a", "print a is {a}\r\nreturn a+1", 1);
            Assert.Equal("fpr(2)\r\na is 2\r\n3\r\n\r\n", Compute("fpr(2)"));
        }

        [Fact]
        public void EmptyAndIncompleteGiveAMessage()
        {
            // Empty input appends nothing and only sets the status message, while an incomplete
            // expression is still echoed.
            Assert.Equal("", Compute(""));
            Assert.Equal("请输入表达式!", Field<ToolStripStatusLabel>("lbMsg").Text);
            Assert.StartsWith("2+\r\n", Compute("2+"));
            Assert.Equal("表达式有错误!", Field<ToolStripStatusLabel>("lbMsg").Text);
        }

        [Fact]
        public void DeletingAVariableIsNoError()
        {
            Compute("zz=3");
            // Assigning nothing removes zz: the value line is empty, no message is set, and
            // reading zz afterwards reports it as unassigned.
            Assert.Equal("zz=\r\n\r\n\r\n", Compute("zz="));
            Assert.Equal("", Field<ToolStripStatusLabel>("lbMsg").Text);
            Assert.Contains("未赋值的变量", Compute("zz"));
        }

        [Fact]
        public void FunctionListShowsUsageAndInserts()
        {
            ListBox list = Field<ListBox>("lstFunc");
            // FindString matches by prefix, and the trailing space keeps it from picking a longer
            // name that begins with sin.
            list.SelectedIndex = list.FindString("sin ");
            Assert.Contains("用法:", Field<TextBox>("txtInfo").Text);
            Handler("lstFunc_DoubleClick");
            Assert.Equal("sin(", Field<TextBox>("txtExp").Text);
        }
    }
}
