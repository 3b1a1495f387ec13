using System;
using System.Collections.Generic;
using System.Text;

namespace Expression
{
    /// <summary>
    /// Text helpers shared by the parser classes: splitting argument lists, scanning a formula
    /// for names and numbers, and reading {name} fields.
    /// </summary>
    public class Comm
    {
        /// <summary>
        /// Called by Solve for every name or number vs found in s; i is the index right after it.
        /// The callback may rewrite vs, or move i onto a later ')' to take the text up to it. False
        /// stops the scan, with the message left in vs.
        /// </summary>
        protected delegate bool check(string s, ref string vs, ref int i);

        //运算符与括号,其余字符组成名称或数字
        private const string ops = "+-*/\\|()&^%$#@!~`,;:<>[]{}= \r\n\t";

        /// <summary>
        /// Splits an argument list at the commas that stand outside brackets: "f(1,2),3" gives
        /// {0:"f(1,2)", 1:"3"}. The parts are trimmed; an empty text gives no part.
        /// </summary>
        protected Dictionary<int, string> parm(string s)
        {
            Dictionary<int, string> p = new Dictionary<int, string>();
            if (s.Trim().Length == 0) return p;
            int depth = 0;
            int start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '(' || c == '[' || c == '{') depth++;
                else if (c == ')' || c == ']' || c == '}') depth--;
                else if (c == ',' && depth == 0)
                {
                    p.Add(p.Count, s.Substring(start, i - start).Trim());
                    start = i + 1;
                }
            }
            p.Add(p.Count, s.Substring(start).Trim());
            return p;
        }

        /// <summary>
        /// Hands every name or number of s to fn and puts s together again from what fn left.
        /// Text inside [ ] (operators such as [c2] or [1,2]) is kept as it is.
        /// </summary>
        protected bool Solve(ref string s, check fn)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (c == '[')
                {
                    int j = s.IndexOf(']', i);
                    if (j < 0) j = s.Length - 1;
                    sb.Append(s, i, j - i + 1);
                    i = j + 1;
                }
                else if (ops.IndexOf(c) >= 0)
                {
                    sb.Append(c);
                    i++;
                }
                else
                {
                    int start = i;
                    while (i < s.Length && ops.IndexOf(s[i]) < 0) i++;
                    string vs = s.Substring(start, i - start);
                    int end = i;
                    if (!fn(s, ref vs, ref i))
                    {
                        s = vs;
                        return false;
                    }
                    sb.Append(vs);
                    //回调函数已取到i处的 ) 为止
                    if (i > end) i++;
                }
            }
            s = sb.ToString();
            return true;
        }

        /// <summary>
        /// Returns the text of the next {…} at or after i and moves i past its '}'. When no '{' is
        /// left it returns "" and sets i to -1.
        /// </summary>
        protected string GetName(string s, ref int i)
        {
            int start = i < s.Length ? s.IndexOf('{', i) : -1;
            int end = start < 0 ? -1 : s.IndexOf('}', start);
            if (end < 0)
            {
                i = -1;
                return "";
            }
            i = end + 1;
            return s.Substring(start + 1, end - start - 1);
        }
    }
}
