using System;
using Expression;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// The expression engine driven as MainClass drives it: functions registered through
    /// Calc.Func in "sort desc" order, constants loaded as "name=value".
    /// </summary>
    public class EngineTests
    {
        static readonly string[] Names = {
            "a", "c", "n", "tg", "lg", "ln", "sin", "cos", "tan", "cot", "sec", "csc", "log", "floor",
            "ceil", "sgn", "rand", "djf", "sum", "avg", "max", "min", "var", "std", "sinh", "cosh",
            "tanh", "coth", "sech", "csch", "inv", "atan", "asin", "acos", "acot", "arccot", "asec",
            "acsc", "asinh", "acosh", "acoth", "m" };

        readonly Calc calc = new Calc();

        public EngineTests()
        {
            calc.Func.Clear();
            int[] ids = new int[Names.Length];
            for (int i = 0; i < ids.Length; i++) ids[i] = i;
            Array.Sort(ids, (x, y) => Names[y].Length != Names[x].Length ? Names[y].Length - Names[x].Length : x - y);
            foreach (int i in ids) calc.Func.SetFunc(Names[i], i + 1);
            calc.Data.Const.Clear();
            string pi = "pi=3.141592653589793";
            calc.Calculation(ref pi);
        }

        string Run(string s)
        {
            calc.Calculation(ref s);
            return s;
        }

        [Fact]
        public void ArithmeticFollowsPrecedence()
        {
            Assert.Equal("7", Run("1+2*3"));
            Assert.Equal("9", Run("(1+2)*3"));
        }

        [Fact]
        public void JoinChains()
        {
            Assert.Equal("1,2,3", Run("1&2&3"));
        }

        [Fact]
        public void ConstantsReachFunctions()
        {
            Assert.Equal("0.5", Run("sin(pi/6)"));
        }

        [Fact]
        public void AssignmentPersistsBetweenCalls()
        {
            Assert.Equal("a=2", Run("a=2"));
            Assert.Equal("6", Run("a*3"));
            // A matrix element index is clamped as a set's is; "=5" names nothing.
            Run("b=1,2;3,4");
            Assert.Equal("b=9,2;3,4", Run("b[0,1]=9"));
            Assert.Equal("b=9,2;3,8", Run("b[3,3]=8"));
            Assert.Equal("错误!等号左边缺少变量名", Run("=5"));
        }

        [Fact]
        public void EquationGivesBothRoots()
        {
            string s = "x^2-4=0";
            Assert.Equal(-3, calc.Calculation(ref s));
            Assert.Contains("2", s);
            Assert.Contains("-2", s);
            // tan changes sign across its pole at pi/2, which is no root.
            s = "tan(x)=0";
            calc.Calculation(ref s);
            Assert.DoesNotContain("1.570796", s);
            // 1/x tends to 0 far out, and the far probe's step overflows to infinity: no root.
            s = "1/x=0";
            calc.Calculation(ref s);
            Assert.Equal("方程无解!", s);
        }

        [Fact]
        public void DefiniteIntegral()
        {
            Assert.Equal("0.333333", Run("djf(x^2|0,1)"));
            // An integrand that opens with a bracket keeps its whole text.
            Assert.Equal("2.333333", Run("djf((x+1)^2|0,1)"));
            // A djf inside another, and one inside braces with text after them or without its ')'.
            Assert.Equal("0.958851", Run("djf(x*sin(djf(x|0,1))|0,2)"));
            Assert.Equal("-0.414214,2.414214", Run("{x^2=djf(x|0,2)}+1"));
            Assert.Equal("y=0.5", Run("{y=djf(x|0,1}"));
        }

        [Fact]
        public void UserProcedureReturnsItsValue()
        {
            calc.Func.SetFunc("fab", 43);
            calc.Func.AddSub(43);
            calc.Func.SetSub(43, new[] { "a,b", "print a is {a}", "return a*b+1" });
            Assert.Equal("a is 2\r\n7", Run("fab(2,3)"));
        }

        [Fact]
        public void UserFunctionTakesCallsAsArguments()
        {
            calc.Func.SetFunc("hyp", 44);
            calc.Func.SetFunc("f", 45);
            calc.Func.AddSub(44);
            calc.Func.SetSub(44, new[] { "a,b", "s=a^2+b^2", "return s~" });
            calc.Func.AddSub(45);
            calc.Func.SetSub(45, new[] { "x", "return x^2+1" });
            Assert.Equal("26", Run("f(hyp(3,4))"));
            Assert.Equal("2.828427", Run("hyp(f(1),f(1))"));
            Assert.Equal("26", Run("f(max(1,5))"));
            Assert.Equal("3", Run("max(f(1),3)"));
        }

        void Sub(string name, int id, params string[] lines)
        {
            calc.Func.SetFunc(name, id);
            calc.Func.AddSub(id);
            calc.Func.SetSub(id, lines);
        }

        /// <summary>
        /// "==" as in "if x==0", a condition in brackets, an if nested in a branch that is passed
        /// over, an assignment after a condition, and conditions that cannot be evaluated.
        /// </summary>
        [Fact]
        public void ScriptIfTakesTheRightBranch()
        {
            Sub("fif", 46, "x", "s=0", "if (x>5)", "if x==10", "s=1", "endif", "s=s+10", "else",
                "if x<0", "s=s+1000", "endif", "s=s+100", "endif", "return s");
            Assert.Equal("11", Run("fif(10)"));
            Assert.Equal("10", Run("fif(7)"));
            Assert.Equal("100", Run("fif(1)"));
            Sub("fel", 47, "x", "if x>5", "return 1", "elseif zz>1", "return 2", "endif", "return 3");
            string s = "fel(1)";
            Assert.Equal(-1, calc.Calculation(ref s));
            Assert.Contains("elseif zz>1", s);
            Sub("fbad", 48, "x", "if zz>1", "return 1", "endif", "return 2");
            s = "fbad(1)";
            Assert.Equal(-1, calc.Calculation(ref s));
            Assert.Contains("if zz>1", s);
        }

        /// <summary>
        /// The outer body goes on after the inner next with the outer _for, 3,-1,1 counts down, and
        /// break leaves the loop.
        /// </summary>
        [Fact]
        public void ScriptLoopsRunTheirWholeBody()
        {
            Sub("flp", 46, "x", "s=0", "for 1,2", "for 3,-1,1", "s=s+_for", "next", "s=s+100*_for",
                "next", "for 1,5", "s=s+1000", "break", "s=s+10000", "next", "return s");
            Assert.Equal("1312", Run("flp(1)"));
        }

        [Fact]
        public void ScriptSortDropsRepeats()
        {
            Sub("fst", 46, "x", "function _sort x,1,1", "return _sort");
            Run("v=3,1,3,2");
            Assert.Equal("3,2,1", Run("fst(v)"));
        }

        /// <summary>
        /// Each operator level puts its result in place of its own operands only; the sums of 22
        /// numbers hold keys such as 21*22, where the text "1*2" of the first pair stands again.
        /// </summary>
        [Fact]
        public void OperatorsReplaceOnlyTheirOwnOperands()
        {
            Assert.Equal("33", Run("-1+2+3+4+5+6+7+8+9-10"));
            string middle = "+3+4+5+6+7+8+9+10+11+12+13+14+15+16+17+18+19+20+";
            Assert.Equal("671", Run("1*2" + middle + "21*22"));
            Assert.Equal("649", Run("1^2" + middle + "21^2"));
            Assert.Equal("440", Run("1#2" + middle + "21#2"));
        }

        [Fact]
        public void ArcCotangentMended()
        {
            Assert.Equal("0.463648", Run("acot(2)"));
        }

        [Fact]
        public void ErrorsGiveTextNotCrash()
        {
            string s = "1+";
            Assert.True(calc.Calculation(ref s) < 0);
            Assert.NotEqual("", s);
            s = "1+zz";
            Assert.True(calc.Calculation(ref s) < 0);
            Assert.Contains("zz", s);
            // A failing bracket operator, a failing |...| and a missing | give their own message.
            s = "(2[+])";
            Assert.True(calc.Calculation(ref s) < 0);
            Assert.Contains("[+]", s);
            s = "|1+|";
            Assert.True(calc.Calculation(ref s) < 0);
            Assert.Contains("加法运算符", s);
            s = "|1-3";
            Assert.True(calc.Calculation(ref s) < 0);
            Assert.Contains("缺少结束符 |", s);
        }

        [Fact]
        public void CountingFunctionsTakeZero()
        {
            Assert.Equal("1", Run("c(5,0)"));
            Assert.Equal("1", Run("a(5,0)"));
        }

        [Fact]
        public void BracketOperatorsOnTheirOwnOperands()
        {
            Assert.Equal("0", Run("3[=]4"));
            // Variance and standard deviation keep the key of their sequence, so + can take them.
            Assert.Equal("6", Run("(4,6,8)[~^]+2"));
            Assert.Equal("4", Run("(4,6,8)[~~]+2"));
            // Written before its operand, an operator stores the result under that operand's key.
            Assert.Equal("2.5", Run("[~](1,2,3,4)"));
        }
    }
}
