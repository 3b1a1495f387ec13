/*
 * Evaluates one line of calculator input: assignments to variables or single elements, equations
 * and systems in braces, function calls and plain expressions. Calculation passes the text to
 * Equal first, and only text that is not an assignment goes to Calc, which runs Equation, then
 * SetData, then Function, then Exp. The string is passed by ref and carries both the input and the
 * output: on success it holds a name or solution text, and on failure it holds a message. A
 * nonnegative result is an index into Exp.Data, and each Calc that reaches SetData clears
 * Exp.Data, so an index is only valid until the next Calc. Assigned variables live in data, while
 * datatmp is shared with Exp and with every Equation object created here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Expression
{
    public class Operation : Comm
    {
        //变量数据支持功能模块
        public Calculation Exp = new Calculation();
        //内部数据存储
        private DataLib.DB data = new DataLib.DB();
        //内存中临时的数据存储
        private DataLib.DB datatmp = new DataLib.DB();
        //错误信息收集
        public string Err = "";
        public Operation()
        {
        }
        /// <summary>
        /// 内部数据存储单元
        /// </summary>
        public DataLib.DB Data
        {
            // Equal writes assignments through both this property and the data field, so a store
            // set here is where later assignments land.
            get { return data; }
            set { data = value; }
        }
        /// <summary>
        /// 内存中临时的数据存储单元
        /// </summary>
        public DataLib.DB DataTmp
        {
            get { return datatmp; }
            set { datatmp = value; }
        }
        /// <summary>
        /// 计算的主入口
        /// </summary>
        /// <param name="s">要计算的表达式</param>
        /// <returns>之后会根据返回值来得到计算结果或更多信息</returns>
        public int Calculation(ref string s)
        {
            // A nonzero result from Equal is returned as is, including -2 for a successful
            // assignment. Only 0 (not an assignment) sends the whole text to Calc; for example,
            // "x=3" gives -2 with s set to "x", and "1+2" gives a result index.
            int i = Equal(ref s);
            if (i != 0) return i;
            return Calc(ref s);
        }
        /// <summary>
        /// 赋值判断
        /// </summary>
        /// <param name="s">表达式文本</param>
        /// <returns>0:不是赋值表达式;-1:变量已被删除或有错误;-2:已赋值;-4:结果无法组成数集</returns>
        public int Equal(ref string s)
        {
            // Only the first '=' splits the text, so in "x=y=3" the right side "y=3" still holds
            // an '=' and is taken as an equation by Calc.
            int j = s.IndexOf('=');
            if (j < 0) return 0;
            string ss = s.Substring(0, j);
            // A brace on the left marks an equation group; returning 0 lets Calc hand it to
            // Equation.
            if (ss.IndexOf('{') >= 0) return 0;
            if (ss.Length == 0)
            {
                s = "错误!等号左边缺少变量名";
                return -1;
            }
            // A left side starting with a digit cannot be a variable name, so the text is left to
            // Equation.
            if (char.IsNumber(ss, 0)) return 0;
            int start = ss.IndexOf('[');
            int end = ss.IndexOf(']');
            // A '[' with no ']' is not taken as an element assignment.
            if (start >= 0 && end < 0) return 0;
            string str = s.Substring(j + 1);
            if (start < 0 && end < 0)
            {
                char[] ops = new char[]{
    				'+',  '-', '*', '/', '\\','^', '~', '|', '%', ':', 
    				'#',  '$', '!', '&', '@', ',', ';', '`', '(', ')',
    				'<',  '>', '_'
    			};
                // A left side with an operator character, such as "x+y=3", is treated as an
                // equation, not an assignment.
                if (ss.IndexOfAny(ops) >= 0) return 0;
                // An empty right side, as in "x=", deletes x and empties s. It returns -1, the
                // same code used for errors.
                if (str.Length == 0)
                {
                    Data.Var.Del(ss);
                    s = "";
                    return -1;
                }
                // Calc refills Exp.Data, so the result is passed to Exp.Data.Copy with the name ss
                // and the Data store right away.
                int type = Calc(ref str);
                if (type >= 0)
                {
                    Exp.Data.Copy(ss, Data);
                    s = ss;
                    return -2;
                }
                else if (type == -3)
                {
                    // -3 comes from a single equation, for which Equation has left str as
                    // "name={value}". GetName from position 0 takes the solved name, and its
                    // datatmp value is copied into data under ss.
                    int i = 0;
                    string name = GetName(str, ref i);
                    if (name.Length > 0)
                    {
                        datatmp.Var.Copy(name, data.Var, ss);
                    }
                    s = ss;
                    return -2;
                }
                else if (type == -4)
                {
                    // -4 comes from a system, where str has one "\r\nname={value}" line per
                    // unknown. GetName runs with i starting at 1 until i is no longer positive,
                    // collecting names in order; if there are none, str is the no-solution text
                    // and is returned with -4.
                    Dictionary<int, string> snames = new Dictionary<int, string>();
                    string name = "";
                    int i = 1;
                    while (i > 0)
                    {
                        name = GetName(str, ref i);
                        if (name.Length > 0)
                        {
                            snames.Add(snames.Count, name);
                        }
                    }
                    if (snames.Count == 0)
                    {
                        s = str;
                        return -4;
                    }
                    // The kind of the first solution sets the shape. Scalars give a set of sn
                    // values, and sets of length L give an L by sn matrix with one column per
                    // unknown; for example, x=1 and y=2 stored under v give v=[1,2].
                    int snl = 0;
                    int sn = snames.Count;
                    double dv1;
                    double[] dvs;
                    double[,] dsets;
                    //从最一开始就关注数据类型
                    switch (datatmp.Value(snames[0], out dv1, out dvs, out dsets))
                    {
                        case 0:
                            snl = 1;
                            break;
                        case 1:
                            snl = dvs.Length;
                            break;
                    }
                    if (snl == 1)
                    {
                        double[] sets1 = new double[sn];
                        for (int i1 = 0; i1 < snames.Count; i1++)
                        {
                            int rt = datatmp.Value(snames[i1], out dv1, out dvs, out dsets);
                            // A solution of another kind is skipped and leaves 0 in its slot.
                            if (rt != 0) continue;
                            sets1[i1] = dv1;
                        }
                        data.Var.Value(ss, sets1);
                    }
                    else
                    {
                        double[,] sets1 = new double[snl, sn];
                        for (int i1 = 0; i1 < snames.Count; i1++)
                        {
                            int rt = datatmp.Value(snames[i1], out dv1, out dvs, out dsets);
                            // Only sets are copied, and each fills column i1 for as many rows as
                            // it has values.
                            if (rt != 1) continue;
                            for (int i2 = 0; i2 < dvs.Length; i2++)
                            {
                                sets1[i2, i1] = dvs[i2];
                            }
                        }
                        data.Var.Value(ss, sets1);
                    }
                    s = ss;
                    return -2;
                }
                return 0;
            }
            else
            {
                //赋值办法
                //  1:{_1}=..
                string vname = "";
                // The subscript either follows the name, as in "a[2]", or precedes it, as in
                // "[2]a"; any other placement returns 0 and is not an element assignment.
                if (start > 0 && end == ss.Length - 1)
                {
                    vname = ss.Substring(0, start);
                }
                else if (start == 0 && end < ss.Length - 1)
                {
                    vname = ss.Substring(end + 1);
                }
                else
                {
                    //数组编号在变量名中间
                    //{_1} 、[_1] -- 某位置的各种类型数值
                    //[_1,_2]-- 矩阵中某位置的实数
                    return 0;
                }
                double dv1;
                double[] dvs;
                double[,] dset;
                // The target must already exist in data. A scalar (kind 0) passes this check but
                // fails the index count below, since one or two indices are required.
                int vexisted = data.Var.Value(vname, out dv1, out dvs, out dset);
                if (vexisted < 0 || vexisted > 2)
                {
                    s = "错误!等号左边的操作数不是数集!不能对其进行数集操作运算";
                    return -1;
                }
                string exp = ss.Substring(start + 1, end - start - 1);
                //Dictionary 提取表达式
                Dictionary<int, string> exps = parm(exp);
                // exps holds the subscript parts from parm; only one or two are accepted.
                if (exps.Count > 2 || exps.Count == 0)
                {
                    s = "错误!数集下标个数无效";
                    return -1;
                }
                //解析出下标的具体值
                Dictionary<int, int> ids = new Dictionary<int, int>();
                int l = -1;
                int idv = -1;
                double iv1;
                double[] ivs;
                double[,] iset;
                foreach (string t in exps.Values)
                {
                    string tt = t;
                    // Each index gets its own Calc, which clears Exp.Data, so its value is read at
                    // once. An index that fails or is not a scalar makes the text a non-assignment
                    // (0) rather than an error.
                    idv = Calc(ref tt);
                    if (idv < 0) return 0;
                    l = Exp.Data.Value(idv, out iv1, out ivs, out iset);
                    // Convert.ToInt16 rounds to nearest with halves to even, so an index of 2.5
                    // becomes 2 and then position 1. A value outside the Int16 range throws
                    // OverflowException.
                    if (l != 0) return 0;
                    //实际下标值应从0开始,所以要减1
                    ids.Add(ids.Count, Convert.ToInt16(iv1) - 1);
                }
                // vexisted doubles as the required index count: a set (1) takes one index and a
                // matrix (2) takes two.
                if (vexisted != ids.Count)
                {
                    s = "错误!数集下标个数无效";
                    return -1;
                }
                //开始计算数集中的特定元素的表达式结果
                idv = Calc(ref str);
                // The right side is evaluated after the indices so its result is still in Exp.Data
                // when read below. Only the scalar output rv1 is stored.
                if (idv < 0)
                {
                    s = "错误!等号右边表达式无法求值";
                    return -1;
                }
                double rv1;
                double[] rvs;
                double[,] rset;
                Exp.Data.Value(idv, out rv1, out rvs, out rset);
                if (vexisted == 1)
                {
                    // Indices are clamped as reading does: a[0]=5 writes the first element and
                    // a[99]=5 writes the last; a matrix clamps its row and column alike.
                    if (ids[0] < 0) ids[0] = 0;
                    else if (ids[0] >= dvs.Length) ids[0] = dvs.Length - 1;
                    // For example, with a=[1,2,3], "a[2]=9" writes position 1, giving [1,9,3]. The
                    // array is then stored back under vname.
                    dvs[ids[0]] = rv1;
                    data.Var.Value(vname, dvs);
                }
                else
                {
                    // ids[0] is the row (first dimension) and ids[1] the column, so "m[2,3]=7"
                    // writes dset[1,2].
                    if (ids[0] < 0) ids[0] = 0;
                    else if (ids[0] >= dset.GetLength(0)) ids[0] = dset.GetLength(0) - 1;
                    if (ids[1] < 0) ids[1] = 0;
                    else if (ids[1] >= dset.GetLength(1)) ids[1] = dset.GetLength(1) - 1;
                    dset[ids[0], ids[1]] = rv1;
                    data.Var.Value(vname, dset);
                }
                // As with a whole-variable assignment, s returns the variable name together with
                // -2.
                s = vname;
                return -2;
            }
        }
        /// <summary>
        /// 前期工作,主要是把等号后面的数据做成临时的计算结果
        /// </summary>
        /// <param name="s">要处理的表达式文本</param>
        /// <returns>负数:有错误或方程求解结果;否则为计算结果的位置</returns>
        private int Calc(ref string s)
        {
            // Equation runs before SetData, so spaces and braces are still in the text. A nonzero
            // kind (-1 for an error, -3 or -4 for solutions) ends evaluation with s already set.
            int kind = Equation(ref s);
            if (kind != 0) return kind;
            // SetData rewrites numbers and variables into Exp.Data indices; a failure yields -1.
            bool setdata = SetData(ref s);
            if (!setdata) return -1;
            // Function replaces call texts with result indices before Exp reads the rest. Exp[s]
            // then gives the final index or a negative code, in which case s takes Exp's message.
            kind = Function(ref s, 0);
            if (kind < 0) return kind;//函数模块的优先处理权
            kind = Exp[s];
            if (kind < 0)
            {
                s = Exp.Err();
            }
            return kind;
        }
        /// <summary>
        /// 一开始数据分析
        /// </summary>
        /// <param name="s">字符串</param>
        /// <returns>true表正常运行</returns>
        private bool SetData(ref string s)
        {
            // Clearing here makes every evaluation store its values afresh, which is why indices
            // from an earlier Calc stop being valid.
            Exp.Data.Clear();
            Exp.DataTmp = datatmp;
            // Spaces become commas only at this point, after Equation has used them to tell a
            // system from a single equation.
            s = s.Replace(' ', ',');
            // checkdata is passed to Solve; it receives the text, a token and a position, and
            // rewrites the token in place.
            return Solve(ref s, checkdata);
        }
        private bool checkdata(string s, ref string vs, ref int i)
        {//识别是否是函数名,是单独的变量还是与下表一起发挥作用
            // A numeric token is stored as a scalar in Exp.Data, and the token is replaced by the
            // returned index.
            if (char.IsNumber(vs, 0))
            {
                vs = Exp.Data.Value(Convert.ToDouble(vs)).ToString();
                return true;
            }
            else if (Regex.IsMatch(vs, "_[0-9]+"))
            {
                //对于函数,变量名中会带有_这个符号
                //同时,括号()也是不可缺少的
                //为了方便,所有函数的变量部分都用_1开头(自定义变量的命名都不兼用_1)
                int address = Convert.ToInt16(vs.Substring(1));
                // The function number is read from the token's second character on.
                DataLib.FUNC func = new DataLib.FUNC();
                // Function 18, and any function CheckSub reports as positive, keep their argument
                // text literal. The characters from i through the matching ')' are appended to the
                // token, and i moves onto that ')'. Depth counting starts after i, so the
                // parenthesis at i counts as already open; "_5(a,(b))" with i on its first '('
                // becomes one token.
                if (address == 18 || func.CheckSub(address) > 0)
                {/******下标参数函数在这需要特殊处理*******/
                    //找到匹配的结束符
                    int depth = 0;
                    int ii = i + 1;
                    while (ii < s.Length)
                    {
                        char c = s[ii];
                        ii++;
                        if (c == ')')
                        {
                            if (depth == 0)
                            {
                                break;
                            }
                            depth--;
                        }
                        else if (c == '(')
                        {
                            depth++;
                        }

                    }
                    // Without a closing parenthesis, ii reaches s.Length and the rest of the text
                    // is taken.
                    vs = vs + s.Substring(i, ii - i);
                    i = ii - 1;
                }
            }
            else
            {//实数||数集||矩阵
                double dv = 0.0;
                double[] dvs = null;
                double[,] dv2 = null;
                //假如之前临时数据库已经加载了本地数据库，所以也必然存在
                //存放在临时库里的目的只是为了更快的使用
                int vexist = datatmp.Value(vs, out dv, out dvs, out dv2);
                // A negative kind means the name is not in datatmp, so the token becomes a message
                // and false stops SetData.
                if (vexist < 0)//如果在临时数据库里没有这个变量，说明表达式中有未赋值的变量
                {
                    vs = "表达式中发现有未赋值的变量-->" + vs;
                    return false;
                }
                // Kinds 0, 1 and 2 are stored as a scalar, set or matrix, and the token becomes
                // that index. Any other nonnegative kind leaves the token unchanged.
                switch (vexist)
                {
                    case 0://数字
                        vs = Exp.Data.Value(dv).ToString();
                        break;
                    case 1://数集
                        vs = Exp.Data.Value(dvs).ToString();
                        break;
                    case 2://矩阵
                        vs = Exp.Data.Value(dv2).ToString();
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// 为检测方程式是否方便
        /// s=123-cos{90*PI()/10}
        /// s=_3(3)
        /// s=[1,2]+[4,2]*[4,3]
        /// </summary>
        /// <param name="s"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        private int checkequal(string s, int start)
        {
            // Returns the first '=' at or after start that has as many ']' as '[' before it, that
            // is, one outside square brackets, or -1 if there is none. In "[1=2]+x=3", the '=' at
            // 2 has one '[' and no ']', so the search resumes at 3 and returns 7.
            int id = s.IndexOf('=', start);
            if (id < 0)
            {
                return id;
            }
            int left = 0;
            int right = 0;
            for (int i = id; i >= 0; i--)
            {
                if (s[i] == ']')
                    right++;
                else if (s[i] == '[')
                    left++;
            }
            if (left == right) return id;

            return checkequal(s, id + 1);
        }
        /// <summary>
        /// 方程式的计算
        /// </summary>
        /// <param name="s">表达式</param>
        /// <returns>0:不是方程式;-1:有错误;-3、-4:方程式的求解结果</returns>
        private int Equation(ref string s)
        {
            // Text without braces counts as an equation only when it has an '=' outside brackets.
            // It is then wrapped so the steps below see one brace group.
            int start = s.IndexOf('{');
            if (start < 0)
            {
                if (checkequal(s, 0) < 0) return 0;
                s = "{" + s + "}";
                start = 0;
            }
            // The group ends at the first '}' after the '{'; end can only be below start when no
            // '}' follows.
            int end = s.IndexOf('}', start);
            if (end < start)
            {
                s = "输入的运算表达式有误,缺少 } 结束符!";
                return -1;
            }
            string exp1 = s.Substring(start + 1, end - start - 1);
            // exp2 is trimmed and worked on, while exp1 keeps the exact text between the braces so
            // "{"+exp1+"}" can still be found in s.
            string exp2 = exp1.Trim();
            Equation e = new Equation(datatmp);
            //去除矩阵中的方程式计算
            int id;
            while (true)
            {
                // Each "_18(" call in the group is given to Djf and its text replaced by what Djf
                // leaves in v. On a failure, v is returned in s with -1.
                id = exp2.IndexOf("_18(");
                if (id < 0) break;
                StringBuilder sb = new StringBuilder();
                int lexp2 = exp2.Length - 1;
                // i starts on the '(' of "_18(" and is incremented before each read, so the copy
                // begins with the first argument character and stops at the matching ')', or at
                // the end of exp2 when it is missing.
                int i = id + 3;
                int b = 0;
                char c;
                while (i < lexp2)
                {
                    i++;
                    c = exp2[i];
                    if (c == ')')
                    {
                        if (b == 0)
                        {
                            break;
                        }
                        b--;
                    }
                    if (c == '(')
                    {
                        b++;
                    }
                    sb.Append(c);
                }
                //矩阵分析
                string v = sb.ToString();
                b = e.Djf(ref v);
                if (b >= 0)
                {
                    // part runs from the '_' of "_18(" through the closing ')' at i.
                    string part = exp2.Substring(id, i - id + 1);
                    exp2 = exp2.Replace(part, v);
                    // s and exp1 take the same replacement, so the braces are still found in s.
                    s = s.Replace(part, v);
                    exp1 = exp1.Replace(part, v);
                }
                else
                {
                    s = v;
                    return -1;
                }
            }
            // A group without spaces is one equation for Fscan, while spaces separate the
            // equations of a system handled by Equations.
            if (exp2.IndexOf(' ') < 0)
            {
                int i = e.Fscan(ref exp2);
                if (i < 0)
                {
                    s = exp2;
                    return -1;
                }
                else if (s == "{" + exp1 + "}")
                {
                    // When the group is the whole text, the result is "name={value}" with -3. Each
                    // pass overwrites s, so s keeps the entry for the last name in e.Name.
                    foreach (string v in e.Name)
                    {
                        s = v + "={" + e[v] + "}";
                    }
                    return -3;
                }
                else
                {
                    // When the group is only part of s, it is replaced by Fscan's result, and the
                    // method runs again on the new text to reach any further group.
                    s = s.Replace("{" + exp1 + "}", exp2);
                    return Equation(ref s);

                }
            }
            //表达式分析
            int j = e.Equations(ref exp2);
            if (j < 0)
            {
                s = exp2;
                return -1;
            }
            //返回给上一级
            if (s == "{" + exp1 + "}")
            {
                s = "";
                foreach (string v in e.Name)
                {
                    s += "\r\n" + v + "={" + e[v] + "}";
                }
                if (s == "") s = "\r\n方程组无解";
                return -4;
            }
            else
            {
                s = s.Replace("{" + exp1 + "}", exp2);
                return Equation(ref s);
            }
        }
        /// <summary>
        /// 自定义字串的提供功能
        /// 说明:关于函数带参数,以前都是直接提取括号中的内容,但这次不同,要从左右向中部进行判断和提取
        /// </summary>
        /// <param name="s">字串</param>
        /// <param name="start">对s进行处理的起点位置</param>
        /// <returns>返回错误代码:负数</returns>
        private int Function(ref string s, int start)
        {
            //先判断==:判断有无自定义函数
            if (!Regex.IsMatch(s, "_[0-9]+\\(", RegexOptions.Compiled)) return 0;
            //没有分割
            int b = s.IndexOf('_', start);
            // b is the first '_' at or after start. It is moved onto the digits, and funid is read
            // up to the next '('.
            if (b < 0) return 0;
            //有必要就开始进行下一步处理
            DataLib.FUNC fun = new DataLib.FUNC();
            StringBuilder sb = new StringBuilder();
            char c;
            int len = s.Length - 1;
            int n = 0;//配对用
            b++;
            int b1 = s.IndexOf('(', b);
            int funid = Convert.ToInt32(s.Substring(b, b1 - b));
            bool inner = false;
            //函数区间的精准确定
            //考虑到下标处理函数子函数的反复性,所以要采用先从头开始的方式
            if (funid != 18)
            {
                // The argument is collected up to the matching ')'. When CheckSub(funid) is 0, an
                // '_' in the argument starts a nested call, so the method restarts at it to
                // evaluate it first. Each replacement ends with Function(ref s, 0), so the outer
                // call is scanned again afterwards with the inner result in place.
                while (b1 < len)
                {
                    b1++;
                    c = s[b1];
                    if (c == ')')
                    {
                        if (n == 0)
                        {
                            break;
                        }
                        n--;
                    }
                    if (c == '(') n++;
                    else if (c == '_' && fun.CheckSub(funid) == 0) return Function(ref s, b1);//识别_1等矩阵其他函数
                    sb.Append(c);
                }
            }
            else
            {
                // For function 18, a nested call with a number other than 18 stays part of the
                // argument text.
                while (b1 < len)
                {
                    b1++;
                    c = s[b1];
                    if (c == ')')
                    {
                        if (n == 0)
                        {
                            break;
                        }
                        n--;
                    }
                    if (c == '(')
                    {
                        n++;
                    }
                    else if (c == '_' && Regex.IsMatch(s.Substring(b1), "^_[0-9]+\\("))
                    {
                        //从这个相对复杂的下标中找到他需要的连接函数
                        int f = s.IndexOf('(', b1);
                        int g = Convert.ToInt32(s.Substring(b1 + 1, f - b1 - 1));
                        // A nested _18( restarts the collected argument and its bracket count at the
                        // inner call, so the innermost _18 is evaluated first.
                        if (g == 18)
                        {
                            b = b1 + 1;
                            sb.Remove(0, sb.Length);
                            n = 0;
                            b1 = f + 1;
                            c = s[f + 1];
                            inner = true;
                        }
                    }
                    sb.Append(c);
                }
            }
            // At this point b-1 is the call's '_' and b1 its closing ')', so s.Substring(b - 1, b1
            // - b + 2) is the whole call text. string.Replace swaps every identical occurrence, so
            // a repeated call is computed once.
            string subs = sb.ToString();
            int rtsub = 0;
            //判断fun里存放的值是什么类型
            if (fun.CheckSub(funid) > 0)
            {
                // Equation.Sub runs the call on the raw argument after "_p" is set to 3 in
                // datatmp; on failure, its message comes back through Err.
                Equation eq = new Equation(datatmp);
                datatmp.Var.Value("_p", 3d);
                int subsint = eq.Sub(funid, ref subs, out Err);
                if (subsint < 0)
                {
                    s = Err;
                    return -1;
                }
                // A non-empty subs names a datatmp variable, which is copied into Exp.Data; the
                // returned index replaces the call below.
                if (subs.Length > 0)
                {
                    rtsub = datatmp.Var.Copy(subs, Exp.Data);
                }
                else
                {
                    // An empty subs removes the call text entirely. If nothing is left, -5 stops
                    // Calc before Exp is reached.
                    s = s.Replace(s.Substring(b - 1, b1 - b + 2), "");
                    if (s.Length == 0) return -5;
                    return Function(ref s, 0);
                }
            }
            else
            {
                if (funid == 18)
                {
                    Equation eq = new Equation(datatmp);
                    // Djf works on the argument text; on success, the variable named by subs is
                    // copied into Exp.Data.
                    int x = eq.Djf(ref subs);
                    if (x >= 0)
                    {
                        x = datatmp.Var.Copy(subs, Exp.Data);
                        // The outer _18 reads its text unevaluated, so an inner result goes in by
                        // its name in datatmp rather than by its index.
                        s = s.Replace(s.Substring(b - 1, b1 - b + 2), inner ? subs : x.ToString());
                        return Function(ref s, 0);
                    }
                    else
                    {
                        s = subs;
                        return -1;
                    }
                }
                // The argument, already rewritten to indices by SetData, is evaluated by Exp, and
                // function funid is then applied to that result. Either failure returns -1 with
                // Exp's message.
                rtsub = Exp[subs];
                if (rtsub < 0)
                {
                    s = Exp.Err();
                    return -1;
                }
                rtsub = Exp[funid, rtsub];
                if (rtsub < 0)
                {
                    s = Exp.Err();
                    return -1;
                }
            }
            // The call text becomes the result index, and the scan restarts from 0. The recursion
            // ends when the checks at the top find no call left.
            s = s.Replace(s.Substring(b - 1, b1 - b + 2), rtsub.ToString());
            //重复判断一次,直至没有函数
            return Function(ref s, 0);
        }
    }
}
