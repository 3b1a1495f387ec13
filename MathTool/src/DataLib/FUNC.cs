using System;
using System.Collections.Generic;
using System.Text;

namespace DataLib
{
    /// <summary>
    /// Function table: names with their numbers, and the bodies of the user procedures. The
    /// storage is static, so every new FUNC() sees what MainClass registered through Calc.Func.
    /// </summary>
    public class FUNC
    {
        //名称->编号,按登记顺序(名称长的在前)
        private static List<KeyValuePair<string, int>> names = new List<KeyValuePair<string, int>>();
        //过程编号->各行(第0行为参数表)
        private static Dictionary<int, string[]> subs = new Dictionary<int, string[]>();

        public void Clear()
        {
            names.Clear();
            subs.Clear();
        }
        public void SetFunc(string name, int value)
        {
            names.Add(new KeyValuePair<string, int>(name, value));
        }
        /// <summary>
        /// Marks id as a user procedure; its body comes with SetSub.
        /// </summary>
        public void AddSub(int id)
        {
            if (!subs.ContainsKey(id)) subs.Add(id, new string[] { "" });
        }
        public void SetSub(int id, string[] lines)
        {
            subs[id] = lines;
        }
        /// <summary>
        /// 1 when id is a user procedure, 0 otherwise.
        /// </summary>
        public int CheckSub(int id)
        {
            return subs.ContainsKey(id) ? 1 : 0;
        }
        /// <summary>
        /// Line 0 is the parameter list, lines 1.. the body.
        /// </summary>
        public string Line(int id, int line)
        {
            return subs[id][line];
        }
        public int Length(int id)
        {
            return subs[id].Length;
        }
        /// <summary>
        /// Rewrites each call of a registered function, "name(", into "_number(", e.g. sin(x) into
        /// _7(x). A name is only taken where no letter, digit or '_' stands before it, so asin( is
        /// never read as sin(; upper case is accepted.
        /// </summary>
        public string Replace(string s)
        {
            foreach (KeyValuePair<string, int> f in names)
            {
                string call = f.Key + "(";
                int i = s.IndexOf(call, StringComparison.OrdinalIgnoreCase);
                while (i >= 0)
                {
                    if (i > 0 && (char.IsLetterOrDigit(s[i - 1]) || s[i - 1] == '_'))
                    {
                        i = s.IndexOf(call, i + 1, StringComparison.OrdinalIgnoreCase);
                        continue;
                    }
                    string id = "_" + f.Value + "(";
                    s = s.Substring(0, i) + id + s.Substring(i + call.Length);
                    i = s.IndexOf(call, i + id.Length, StringComparison.OrdinalIgnoreCase);
                }
            }
            return s;
        }
    }
}
