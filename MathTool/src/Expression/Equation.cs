/*
 * Solves and evaluates math input against a shared variable set: roots of one-variable equations
 * by sign-change scanning and bisection, definite integrals by adaptive Simpson between limits
 * that are often found as roots, nonlinear systems by a difference Newton iteration from several
 * starting points, and a small line-by-line script language with if, elseif, for, print, set and
 * return. Expressions are evaluated through the one Operation object op, whose DataTmp is pointed
 * at the right variable set before each Calculation. Trial values are worked on in clones of Data,
 * while results are written into Data under generated names and recorded in value, which Name, the
 * indexer and Count expose. Djf calls Fscan to find its limits, so it reads Fscan's value entries
 * before Djf1 clears them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Expression
{
    /// <summary>
    /// 表达式方程式封装
    /// </summary>
    public class Equation : Comm
    {
        /// <summary>
        /// The caller's variable set, replaced by the constructor's argument; solvers evaluate on
        /// clones of it but store each result variable straight into it.
        /// </summary>
        private DataLib.DB Data = new DataLib.DB();
        //计算对象
        private Operation op = new Operation();
        //求解结果存储
        private Dictionary<string, string> value = new Dictionary<string, string>();
        /// <summary>
        /// Plot points, x to f(x), that getimg fills; nothing in this class clears it.
        /// </summary>
        private Dictionary<double, double> XY = new Dictionary<double, double>();
        /// <summary>
        /// Results of every solver are written into the set given here, so the caller's db receives
        /// them.
        /// </summary>
        public Equation(DataLib.DB db)
        {
            Data = db;
        }
        /// <summary>
        /// Hands out the live XY dictionary, not a snapshot, so later plots also change what a
        /// caller already holds.
        /// </summary>
        public Dictionary<double, double> xy
        {
            get { return XY; }
        }
        /// <summary>
        /// 求解结果变量名
        /// </summary>
        public IEnumerable<string> Name
        {
            get
            {
                // Keys of value in its own order; the sequence is read lazily, so a solve that
                // clears value during an unfinished enumeration makes Dictionary throw.
                foreach (string r in value.Keys)
                {
                    yield return r;
                }
            }
        }
        /// <summary>
        /// 返回求解结果值集
        /// </summary>
        /// <param name="name">变量名</param>
        /// <returns>求解结果变量名字符串</returns>
        public string this[string name]
        {
            // Maps a solved variable name to the generated Data variable holding its result, e.g.
            // x to fscan_x7; an unknown name throws KeyNotFoundException.
            get { return value[name]; }
        }
        /// <summary>
        ///  返回求解结果个数
        /// </summary>
        public int Count
        {
            get
            {
                // Zero after a solve that found nothing, which is how a caller of Equations learns
                // there is no solution, since it returns 1 either way.
                return value.Count;
            }
        }
        #region 定积分
        /// <summary>
        /// 定积分
        /// </summary>
        /// <param name="s">函数表达式|起始点,结束点(为空则无穷)</param>
        public int Djf(ref string s)
        {
            // s carries the integral request in and, on return, the name of the Data variable
            // holding the area or an error message; a '|' past the first character splits the
            // function from its limit part, and without it the function is integrated between its
            // own roots, in the final else.
            string s1 = "";//函数表达式
            string s2 = "";//积分范围
            if (s.IndexOf('|') > 0)//加入定积分的范围
            {
                int k0 = s.IndexOf('|');//分解函数式和起始点
                s1 = s.Substring(0, k0);//函数式
                s2 = s.Substring(k0 + 1);//起始点
                //处理起始点量
                Dictionary<int, string> exps = parm(s2);
                if (exps.Count == 1)//(0,1)
                {
                    foreach (string exp in exps.Values)
                    {
                        s2 = exp;
                    }
                    // A single piece g is treated as a second curve: the integrand becomes f-(g),
                    // whose roots are where the curves meet. E.g. "x^2|x" becomes "x^2-(x)", with
                    // roots 0 and 1.
                    s = s1 + "-(" + s2 + ")";
                    s2 = s;
                    // Fscan gets its own copy s2 because it overwrites its argument with a result
                    // name or a message, while s must keep the integrand for Djf1.
                    int i1 = Fscan(ref s2);
                    if (i1 == -1)
                    {
                        s = "表达式不相交,积分失败!";
                        return -1;
                    }
                    // A successful Fscan leaves exactly one entry in value, so this picks up the
                    // Data variable name holding the roots, which Djf1 evaluates as its limits.
                    foreach (string var in value.Values)
                    {
                        s2 = var;
                    }
                    return Djf1(ref s, s2, 1);
                }
                else if (exps.Count > 1)//a|0~1,x
                {
                    // Several pieces: each is either a limit expression that Parm can evaluate
                    // into _parm variables, or text it cannot evaluate, which is solved by Fscan
                    // as an equation; both kinds are gathered in s2 as a comma-separated list of
                    // names.
                    DataLib.DB db2 = Data.Clone();
                    Parm parm = new Parm(db2);
                    s2 = "";
                    int k1 = 0;
                    foreach (string exp in exps.Values)
                    {
                        string s3 = exp;
                        // The indexer evaluates s3 into db2's _parm0, _parm1, … and returns how
                        // many values it made; below 1 means s3 could not be evaluated.
                        int parm_count = parm[s3];
                        if (parm_count < 1)
                        {
                            string s4 = s3;
                            int i1 = Fscan(ref s4);
                            if (i1 == -1)
                            {
                                s = "表达式不相交,积分失败!";
                                return -1;
                            }
                            foreach (string var in value.Values)
                            {
                                // One name is appended per solved piece; k1 counts every name so
                                // the next _parm copy gets an index not yet used.
                                s2 = s2 + "," + var;
                                k1++;
                            }
                        }
                        else
                        {
                            for (int i = 0; i < parm_count; i++)
                            {
                                s2 = s2 + ",_parm" + k1;
                                // Copies this piece's _parm i out of the clone into the main Data
                                // under the running name _parm k1, so the names listed in s2 can
                                // be evaluated again by Djf1 from a fresh clone of Data.
                                db2.Var.Copy("_parm" + i, Data.Var, "_parm" + k1);
                                k1++;
                            }
                        }
                    }
                    // Drops the leading comma left by the first append.
                    if (s2.StartsWith(",")) s2 = s2.Substring(1);
                    s = s1;
                    // det 2 lets Djf1 pair the combined limits as separate ranges when their count
                    // is even, instead of chaining them.
                    return Djf1(ref s, s2, 2);
                }
                else
                {
                    s = "积分限无法确定!积分失败";
                    return -1;
                }
            }
            else
            {
                // No limits given: the function is integrated over the ranges between its own
                // roots on the X axis, e.g. x^2-1 between -1 and 1.
                s2 = s;
                int i1 = Fscan(ref s2);
                if (i1 == -1)
                {
                    s = "积分表达式与X轴没有交点!";
                    return -1;
                }
                foreach (string var in value.Values)
                {
                    s2 = var;
                }
                return Djf1(ref s, s2, 1);
            }
        }
        /// <summary>
        /// Integrates s over the limits held in the Data expression named by parm and writes the
        /// area, or a vector of areas, to a new Data variable whose name replaces s. det 1 chains
        /// the limits into adjacent ranges; det 2 pairs them when their count is even.
        /// </summary>
        private int Djf1(ref string s, string parm, int det)
        {
            // Clears the entries left by the Fscan calls in Djf, so value ends up holding only the
            // integral's entry.
            value.Clear();
            string exp = s;
            string var1 = "";
            s = "";
            CheckVar check = new CheckVar(Data, exp);
            //利用Var_Rep只替换一个变量的算法
            int v1 = check.Replace(ref exp, 1);
            if (v1 == 1)
            {
                foreach (string var in check.TVars)
                {
                    var1 = var;
                }
            }
            else if (v1 < 0)
            {
                s = "错误!积分表达式的变量过多!无法积分";
                return -1;
            }
            // Limits are evaluated on a fresh clone so their _parm variables do not land in Data.
            DataLib.DB db2 = Data.Clone();
            Parm parm1 = new Parm(db2);
            int parm_count = parm1[parm];
            if (parm_count < 1)
            {
                s = "错误!计算定积分时,积分上下限无法确定!";
                return -1;
            }
            // Every limit value, scalar, vector or matrix (row by row), is flattened into one list
            // keyed 0, 1, 2… in order; a kind outside 0 to 2 adds nothing.
            Dictionary<int, double> limits = new Dictionary<int, double>();
            for (int i = 0; i < parm_count; i++)
            {
                double scalar;
                double[] vector;
                double[,] matrix;
                switch (db2.Value("_parm" + i, out scalar, out vector, out matrix))
                {
                    case 0://标量
                        limits.Add(limits.Count, scalar);
                        break;
                    case 1://向量
                        foreach (double v in vector)
                        {
                            limits.Add(limits.Count, v);
                        }
                        break;
                    case 2://矩阵
                        foreach (double v in matrix)
                        {
                            limits.Add(limits.Count, v);
                        }
                        break;
                }
            }
            double xa = 0;
            double xb = 0;
            // DJF accumulates into sum, so it must start at 0 before each integration.
            double sum = 0;
            // Name of the result variable, e.g. djf_x5 for variable x when Data holds 5 variables;
            // set before the switch, so only the no-limit case replaces it with a message.
            s = "djf_" + var1 + Data.Var.Count;
            switch (limits.Count)
            {
                case 0:
                    s = "错误!计算定积分时,积分上下限无法确定!";
                    break;
                case 1:
                    // One limit L integrates from 0: L=3 gives [0,3], L=-2 gives [-2,0]; L=0
                    // leaves both bounds at 0 and the area is 0.
                    if (limits[0] > 0) xb = limits[0];
                    else if (limits[0] < 0) xa = limits[0];
                    if (DJF(db2, exp, var1, xa, xb, ref sum))
                    {
                        Data.Var.Value(s, sum);
                    }
                    break;
                case 2:
                    // Two limits are used in the order given, unlike the pairs in the default
                    // case, which are sorted.
                    xa = limits[0];
                    xb = limits[1];
                    if (DJF(db2, exp, var1, xa, xb, ref sum))
                    {
                        Data.Var.Value(s, sum);
                    }
                    break;
                default:
                    // More than two limits: cc is the last start index. With det 1 each adjacent
                    // pair is a range, roots r0, r1, r2 giving [r0,r1] and [r1,r2]; with det 2 and
                    // an even count, step 2 takes disjoint pairs, limits 0,1,2,3 giving [0,1] and
                    // [2,3]; an odd count falls back to step 1.
                    int cc = limits.Count - 1;
                    if (det == 2)
                    {
                        if (limits.Count % 2 == 0) det = 2;
                        else det = 1;
                    }
                    Dictionary<int, double> areas = new Dictionary<int, double>();
                    for (int i = 0; i < cc; i = i + det)
                    {
                        // Each pair is ordered low to high, so every area is taken over a forward
                        // range.
                        if (limits[i] <= limits[i + 1])
                        {
                            xa = limits[i];
                            xb = limits[i + 1];
                        }
                        else if (limits[i] > limits[i + 1])
                        {
                            xa = limits[i + 1];
                            xb = limits[i];
                        }
                        // A failed integration adds no entry, so the vector can be shorter than
                        // the number of ranges, and its positions then no longer line up with
                        // them.
                        if (DJF(db2, exp, var1, xa, xb, ref sum))
                        {
                            areas.Add(areas.Count, sum);
                        }
                        // sum is reset because DJF adds into sum rather than overwriting it.
                        sum = 0;
                    }
                    double[] vv = new double[areas.Count];
                    int j = 0;
                    foreach (double v3 in areas.Values)
                    {
                        vv[j] = v3;
                        j++;
                    }
                    // In this case the result is stored as a vector even when only one range gave
                    // an area.
                    Data.Var.Value(s, vv);
                    break;
            }
            // Records the result under the integration variable, so the indexer maps e.g. x to
            // djf_x5.
            value.Add(var1, s);
            return 1;
        }
        //自适应Simpson积分法
        private bool DJF(DataLib.DB db, string exp, string var,
            double  a, double  b, ref double  sum)
        {
            // ee is the allowed gap between the whole and the split estimates, gg the half-width
            // below which splitting stops; djf divides ee by 1.4 at each deeper level.
            double ee = 0.00001, gg = 0.0001;
            double h = b - a, x0 = a, x1 = b;
            double y0 = 0, y1 = 0, i0 = 0;
            try
            {
                //计算x0,x1处的函数值
                string exp1 = exp;
                // The variable is written into db before each evaluation, and op.DataTmp is set
                // again because op is shared by every solver in this class.
                db.Var.Value(var, x0);
                op.DataTmp = db;
                // A failed Calculation at a leaves y0 at 0 and carries on; only a Value code other
                // than 0 aborts.
                if (op.Calculation(ref exp1) >= 0)
                {
                    if (op.Exp.Data.Value(out y0) != 0)
                    {
                        return false;
                    }
                }
                exp1 = exp;
                db.Var.Value(var, x1);
                op.DataTmp = db;
                if (op.Calculation(ref exp1) >= 0)
                {
                    // At b the Value code is not checked, and a failed Calculation leaves y1 at 0.
                    op.Exp.Data.Value(out y1);
                }
                // i0 is the one-trapezoid estimate of the whole range, the coarse value djf
                // compares its split against. E.g. f=x^2 on [0,2]: y0=0, y1=4, h=2, i0=4.
                i0 = (y0 + y1) * h * 0.5;
                //从a到b进行自适应简化Simpson积分
                djf(db, exp, var,
                    x0, x1, y0, y1, i0, h, ee, gg, ref sum);
                // True means the integration ran, not that ee was met: splitting also stops once
                // halves get narrower than gg.
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Recursive step: each call evaluates one midpoint, compares the whole-range trapezoid i0
        /// with the two half trapezoids, and either adds the Simpson value to sum or splits in two.
        /// Continuing x^2 on [0,2]: ym=1, i1=0.5, i2=2.5, gap 1 above ee, so it splits; the Simpson
        /// value (4·3-4)/3 = 8/3 is already exact for a quadratic, but the test compares
        /// trapezoids, so splitting goes on until their gap is below ee.
        /// </summary>
        private void djf(DataLib.DB db, string exp, string var,
            double x0, double x1, double y0, double y1,
            double i0, double h, double ee, double gg, ref double sum)
        {
            //在每一个子区间内,利用简化Simpson算法
            //以h=(x1-X0)/2的步长，确定区间中点x0=(x1+x2)/2
            double hh = h * 0.5;
            // Midpoint of [x0,x1]; here x1 is the end of the range and h its width.
            double xm = hh + x0;
            double ym = 0;
            double i1, i2;
            //计算xm点处的函数值
            string exp1 = exp;
            db.Var.Value(var, xm);
            op.DataTmp = db;
            // A failed evaluation leaves ym at 0, and both half estimates then use 0 as the
            // midpoint value.
            if (op.Calculation(ref exp1) >= 0)
            {
                op.Exp.Data.Value(out ym);
            }
            i1 = (y0 + ym) * h * 0.25;
            i2 = (y1 + ym) * h * 0.25;
            //如果区间内的函数值符合满足的精度进入下一次循环
            //否则把小区间再分为两部分，分别进行计算
            if (System.Math.Abs(i0 - i1 - i2) < ee || hh < gg)
            {
                // Simpson's rule from the two trapezoid estimates: (4(i1+i2) - i0)/3 = h/6 (y0 +
                // 4ym + y1).
                sum = sum + (4 * (i1 + i2) - i0) / 3;
            }
            else
            {
                // Each half gets the tighter tolerance ee/1.4 so the errors of many small pieces
                // add up to less; depth stays bounded because hh halves until it drops below gg,
                // about 15 levels for a range of width 2.
                double eee = ee / 1.4;
                djf(db, exp, var, x0, xm, y0, ym, i1, hh, eee, gg, ref sum);
                djf(db, exp, var, xm, x1, ym, y1, i2, hh, eee, gg, ref sum);
            }
        }
        #endregion

        #region 单一方程求解
         /// <summary>
        /// 单一方程求解
        /// </summary>
        /// <param name="s">要解的方程式</param>
        /// <returns>方程解</returns>
        public int Fscan(ref string s)
        {
            // Plain solve: a and b of 0 with isimg false run the full range search and store the
            // roots.
            return Fscan(ref s, 0, 0, false);
        }
        /// <summary>
        /// 单一方程求解
        /// </summary>
        /// <param name="s">要解的方程式</param>
        /// <param name="a">自变量数组下限</param>
        /// <param name="b">自变量数组上限</param>
        /// <param name="isimg">是否绘制函数图形</param>
        /// <returns>方程解写入变量名</returns>
        public int Fscan(ref string s, double a, double b, bool isimg)
        {
            // Solves an equation in one variable: the roots found go into a new Data variable
            // whose name replaces s, a scalar for one root and a vector for more, and their count
            // is returned; -1 means no root or too many variables. With isimg, points are
            // collected into XY instead and their count returned.
            value.Clear();
            string exp = s;
            string var = "";
            //将方程式转化为 表达式=0或 函数表达式
            if (s.IndexOf('=') > 0)
            {
                // lhs=rhs is rewritten as lhs-(rhs) so that roots are zeros, e.g. x^2=4 becomes
                // x^2-(4); a form ending in =0 just drops it. Replace acts on every occurrence in
                // the text.
                if (s.EndsWith("=0"))
                {
                    exp = s.Replace("=0", "");
                }
                else
                {
                    exp = s.Replace("=", "-(") + ")";
                }
            }
            // Trial values are written into the clone db2, so the variable in Data keeps its
            // value; CheckVar still reads Data.
            DataLib.DB db2 = Data.Clone();
            CheckVar check = new CheckVar(Data, exp);
            int v1 = check.Replace(ref exp, 1);
            if (v1 == 1)
            {
                foreach (string var1 in check.TVars)
                {
                    var = var1;
                }
            }
            else if (v1 < 0)
            {
                s = "错误!方程式的变量过多!不能求解";
                return -1;
            }
            int cc = 0;
            Dictionary<int, double> roots = new Dictionary<int, double>();
            if (isimg)
            {
                // The plotting overload reads roots only for its own range choice. Points go into XY,
                // which is never cleared here, so repeated plots add to one dictionary.
                fscan(db2, exp, var, a, b, ref roots);
                return XY.Count;
            }
            else
            {
                // Text with '$' or '`' after its first character gets one coarse scan from -100 to
                // 500 in steps of 1, keeping at most 2 roots.
                if (exp.IndexOfAny(new char[] { '$', '`' }) > 0)
                {
                    fscan(db2, exp, var, -100, 500, 1, ref roots, 2);
                }
                else
                {
                    // The last argument caps the total in roots, not the roots of one range, since
                    // fscan stops once X.Count reaches it: the first scan stops at the first root,
                    // the ±25 scan at step 0.5 may bring the total to 18, and scans capped at 3 or
                    // 2 add nothing once that many are known. Steps are coarse far out and fine
                    // near 0, so far roots show only as sign changes between widely spaced points.
                    fscan(db2, exp, var, -1000000, -20000, 20000, ref roots, 1);
                    fscan(db2, exp, var, -20000, -500, 500, ref roots, 2);
                    fscan(db2, exp, var, -500, -100, 10, ref roots, 2);
                    fscan(db2, exp, var, -100, -55, 5, ref roots, 3);
                    fscan(db2, exp, var, -25, 25, 0.5, ref roots, 18);
                    fscan(db2, exp, var, 55, 100, 5, ref roots, 3);
                    fscan(db2, exp, var, 100, 500, 10, ref roots, 3);
                    fscan(db2, exp, var, 500, 20000, 500, ref roots, 2);
                    fscan(db2, exp, var, 20000, 1000000, 20000, ref roots, 2);
                    // The last two scans each take a single huge step toward the ends of the
                    // double range, to catch a sign change far beyond ±1000000.
                    fscan(db2, exp, var, double.MinValue, -1000000, double.MaxValue, ref roots, 1);
                    fscan(db2, exp, var, 1000000, double.MaxValue, double.MaxValue, ref roots, 1);
                }
                // roots is keyed 0..cc-1 in the order the roots were found, which follows the scan
                // order, not numeric order.
                cc = roots.Count;
                if (cc == 0)
                {
                    s = "方程无解!";
                    return -1;
                }
                else
                {
                    // E.g. fscan_x7 for variable x when Data holds 7 variables.
                    s = "fscan_" + var + Data.Var.Count;
                    double[] v = new double[cc];
                    for (int j = 0; j < cc; j++)
                    {
                        v[j] = roots[j];
                    }
                    // A single root is stored as a scalar so later expressions can use it
                    // directly; Djf1 accepts either form.
                    if (v.Length == 1)
                    {
                        Data.Var.Value(s, v[0]);
                    }
                    else
                    {
                        Data.Var.Value(s, v);
                    }
                    value.Add(var, s);
                    return cc;
                }
            }
        }
        /// <summary>
        /// Fills XY for plotting and chooses the range: explicit bounds are sampled in 100 steps,
        /// while bounds both 0 first run a root search into X (the same ranges as Fscan, ±25 first)
        /// and then frame the plot around what it found. The return value is true on every path.
        /// </summary>
        private bool fscan(DataLib.DB db, string exp,
            string var, double x1, double x2, ref Dictionary<int, double> X)
        {
            // '$' or '`' text is plotted over -100 to 500 in steps of 1, the same range as its
            // root scan.
            if (exp.IndexOfAny(new char[] { '$', '`' }) > 0)
            {
                getimg(db, exp, var, -100, 500, 1);
            }
            else if (x1 == 0 && x2 == 0)
            {
                //过大范围搜索
                fscan(db, exp, var, -25, 25, 0.5, ref X, 18);
                fscan(db, exp, var, 55, 100, 5, ref X, 3);
                fscan(db, exp, var, 100, 500, 10, ref X, 3);
                fscan(db, exp, var, 500, 20000, 500, ref X, 2);
                fscan(db, exp, var, 20000, 1000000, 20000, ref X, 2);
                fscan(db, exp, var, -1000000, -20000, 20000, ref X, 2);
                fscan(db, exp, var, -20000, -500, 500, ref X, 2);
                fscan(db, exp, var, -500, -100, 10, ref X, 2);
                fscan(db, exp, var, -100, -55, 5, ref X, 3);
                fscan(db, exp, var, double.MinValue, -1000000, double.MaxValue, ref X, 1);
                fscan(db, exp, var, 1000000, double.MaxValue, double.MaxValue, ref X, 1);
                // The window follows the root count: none gives -10..10 at step 0.2; one root d
                // gives d-10..d and d..d+10; two give X[0]-5..X[1]+5 in 100 steps; more frame the
                // middle root. E.g. 5 roots: n=2, window X[1]-3..X[3]+3 with step
                // (X[3]-X[1]+5)/100.
                switch (X.Count)
                {
                    case 0:
                        getimg(db, exp, var, -10, 10, 0.2);
                        break;
                    case 1:
                        double d = 0;
                        foreach (double ii in X.Values)
                        {
                            d = ii;
                        }
                        getimg(db, exp, var, d - 10, d, 0.2);
                        getimg(db, exp, var, d, d + 10, 0.2);
                        break;
                    case 2:
                        getimg(db, exp, var, X[0] - 5, X[1] + 5, (X[1] - X[0] + 10) / 100);
                        break;
                    default:
                        int n = X.Count / 2;
                        getimg(db, exp, var, X[n - 1] - 3, X[n + 1] + 3, (X[n + 1] - X[n - 1] + 5) / 100);
                        break;
                }
            }
            else
            {
                // E.g. bounds 0 and 10 give step 0.1; getimg only moves upward, so x1 must be
                // below x2 for any point to be taken.
                getimg(db, exp, var, x1, x2, System.Math.Abs(x2 - x1) / 100);
            }
            return true;
        }
        private void getimg(DataLib.DB db, string exp, string var, 
            double x, double x2, double h)
        {
            // Samples from x+h up to the first point at or past x2; the start x itself is not
            // sampled. h must be positive, or x never reaches x2. Failed and NaN evaluations are
            // skipped.
            double result = 0;
            while (x < x2)
            {
                x = x + h;
                if (calc(db, exp, var, x, out result) == 0)
                {
                    // Dictionary.Add throws when x already has a point, for instance when a range
                    // is plotted twice into XY.
                    if (!Double.IsNaN(result)) XY.Add(x,result);
                }
            }
        }
        /// <summary>
        /// Scans [x1,x2] with step h, adding roots to X until X holds xCount in total. The first
        /// loop walks past exact zeros (recording them), NaN values and failures until a nonzero
        /// value gives a starting sign; the second keeps stepping and narrows each sign flip
        /// between neighbours with FDHT. The fourth failed evaluation in either loop returns false,
        /// keeping the roots found so far.
        /// </summary>
        private bool fscan(DataLib.DB db, string exp,
            string var, double x1, double x2, double h, 
            ref Dictionary<int, double> X, int xCount)
        {
            double result1 = 0, result2 = 0;
            double x = x1;
            double xx = 0;
            bool isfscan = false;
            int err1 = 0;
            int err = 0;
            while (x <= x2 && X.Count < xCount)
            {
                err = calc(db, exp, var, x, out result1);
                if (err == 0)
                {
                    // NaN is neither a root nor a sign, so the walk just moves on.
                    if (!Double.IsNaN(result1))
                    {
                        if (result1 == 0)
                        {
                            if (!X.ContainsValue(x))
                            {
                                X.Add(X.Count, x);
                            }
                        }
                        else
                        {
                            // Infinity counts as nonzero here, so it can set the starting sign.
                            isfscan = true;
                            break;
                        }
                    }
                }
                else
                {
                    // Failures move the scan: the first just steps on, the second resumes at the
                    // middle of the range, the third at its last step (x2-h after the +h below),
                    // the fourth gives up. E.g. -100..-55 at step 5: after the second failure x is
                    // -77.5.
                    err1++;
                    if (err1 == 2)
                    {
                        x = (x1 + x2) * 0.5 - h;
                    }
                    else if (err1 == 3)
                    {
                        x = x2 - h - h;
                    }
                    else if (err1 > 3)
                    {
                        return false;
                    }
                }
                x = x + h;
            }
            if (isfscan)
            {
                err1 = 0;
                //发现根，定位
                int xi = System.Math.Sign(result1);
                int xi2 = 0;
                while (x <= x2 && X.Count < xCount)
                {
                    //下一点试探
                    x = x + h;
                    // A step past double.MaxValue is no number to test: 1/x there is exactly 0.
                    if (double.IsInfinity(x)) break;
                    // Landing exactly on 0 with h above 1 moves on to h/2; otherwise a step whose
                    // sign differs from x1, the last good point, is pulled back to exactly 0, and
                    // the next step restarts from 0. E.g. at step 0.5 from -0.3 the scan goes to
                    // 0, then 0.5.
                    if (x == 0)
                    {
                        if (h > 1) x = h / 2;
                    }
                    else if (x1 * x < 0)
                    {
                        x = 0;
                    }
                    err = calc(db, exp, var, x, out result2);
                    if (err == 0)
                    {
                        if (double.IsNaN(result2))
                        {
                            // An undefined or infinite value sets xi to 5, which equals neither 1
                            // nor -1, so no root is sought across a pole such as 1/x at 0; the
                            // next good point just sets a new sign.
                            xi = 5;
                        }
                        else
                        {
                            if (double.IsInfinity(result2))
                            {
                                xi = 5;
                            }
                            else
                            {
                                //符号
                                xi2 = System.Math.Sign(result2);
                                // An exact zero is recorded as a root; xi then becomes 0, so the
                                // point after it only sets a new sign and cannot start a
                                // bisection.
                                if (xi2 == 0)
                                {
                                    if (!X.ContainsValue(x))
                                        X.Add(X.Count, x);
                                }
                                else if (xi == -xi2)
                                {
                                    // Bisects between the last good point x1, whose sign is xi,
                                    // and x; roots are rounded to 8 places before the duplicate
                                    // check, so one root reached by two scans is kept once.
                                    if (FDHT(db, exp, var, x1, x, xi, out xx))
                                    {
                                        xx = System.Math.Round(xx, 8);
                                        if (!X.ContainsValue(xx))
                                            X.Add(X.Count, xx);
                                    }
                                }
                                xi = xi2;
                            }
                        }
                        // x1 advances only after a successful evaluation, so after a failure the
                        // next bisection still starts from the last good point.
                        x1 = x;
                    }
                    else
                    {
                        err1++;
                        if (err1 == 2)
                        {
                            // The same recovery jumps as in the first loop; the failure count was
                            // reset when this loop began.
                            x = (x1 + x2) * 0.5 - h;
                        }
                        else if (err1 == 3)
                        {
                            x = x2 - h - h;
                        }
                        else if (err1 > 3)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Narrows a sign change between x1 and x2 by bisection, yi being the sign at x1, until the
        /// interval is below 1e-10 or after 10000 halvings; x returns the midpoint rounded to 9
        /// places. True needs an exact zero on the way or a final |f| below 0.0001. E.g. an
        /// interval of 0.5 needs 33 halvings, 0.5/2^33 ≈ 5.8e-11.
        /// </summary>
        private bool FDHT(DataLib.DB db, string exp, string var,
            double x1, double x2, int yi, out double x)
        {
            //对转折点的进一步逼近
            double result = 0;
            double EL = System.Math.Pow(10, -10);
            int k = 0;
            int k1 = 0;
            int err = 0;
            x = (x1 + x2) * 0.5;
            try
            {
                while (System.Math.Abs(x2 - x1) > EL && k1 < 10000)
                {
                    k1++;
                    //二分求值法
                    err = calc(db, exp, var, x, out result);
                    if (err == 0)
                    {
                        int ii = System.Math.Sign(result);
                        if (ii == 0)
                            return true;
                        // Moving the end whose sign matches keeps the sign change inside [x1,x2],
                        // whichever of the two is larger.
                        if (ii == yi)
                            x1 = x;
                        else
                            x2 = x;
                        x = (x1 + x2) * 0.5;
                    }
                    else
                    {
                        // A failed evaluation keeps the interval: the first retries the same x,
                        // the second the midpoint again, the third tries x2, and the fourth gives
                        // up.
                        k++;
                        if (k == 2)
                        {
                            x = (x1 + x2) * 0.5;
                        }
                        else if (k == 3)
                        {
                            x = x2;
                        }
                        else if (k > 3)
                        {
                            return false;
                        }
                    }
                }
                x = System.Math.Round((x1 + x2) * 0.5, 9);
                double y;
                err = calc(db, exp, var, x, out y);
                // The point is a root only when it evaluates and its value is within 0.0001 of 0; a
                // pole between two signs ends with a large value.
                if (err == 0 && System.Math.Abs(y) < 0.0001)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sets var to value in db, evaluates exp there and returns Value's code, which callers
        /// accept only when it is 0; a negative Calculation code is returned as is. exp is this
        /// method's own copy, so Calculation rewriting it through ref leaves the caller's
        /// expression intact for the next point.
        /// </summary>
        private int calc(DataLib.DB db, string exp, string var, double value,
            out double result)
        {
            result = 0;
            db.Var.Value(var, value);
            op.DataTmp = db;
            int err = op.Calculation(ref exp);
            if (err >= 0)
            {
                err = op.Exp.Data.Value(out result);
            }
            return err;
        }
        #endregion

        #region 方程组求解
        /// <summary>
        /// 求方程组的解
        /// </summary>
        /// <param name="ss">以空格分隔的方程组</param>
        /// <returns>方程解</returns>
        public int Equations(ref string ss)
        {
            // Solves a system of space-separated equations with as many unknowns as equations:
            // each equation becomes an expression that should be 0, CheckVar collects the
            // unknowns, and each of eight starting points is iterated by equations. Distinct
            // solutions go into new Data variables, one per unknown, listed in value; the return
            // is 1 even when none is found, and -1 when the unknowns cannot be matched to the
            // equations.
            value.Clear();
            // Spaces separate equations, so no equation may contain one; e.g. "x+y=3 x-y=1" gives
            // two.
            string[] ee = ss.Split(' ');//分解方程
            int n = ee.Length;
            string ss2 = "";
            for (int i = 0; i < n; i++)
            {
                if (ee[i].EndsWith("=0"))
                {
                    ee[i] = ee[i].Replace("=0", "");
                }
                else if (ee[i].IndexOf('=') > 0)
                {
                    // Same rewrite as Fscan: x+y=3 becomes x+y-(3); an '=' at position 0 is left
                    // alone.
                    ee[i] = ee[i].Replace("=", "-(") + ")";
                }
                // The joined list, e.g. "x+y-(3),x-y-(1),", lets CheckVar count names across all
                // equations at once.
                ss2 = ss2 + ee[i] + ",";
            }
            DataLib.DB Data2 = Data.Clone();
            CheckVar check = new CheckVar(Data, ss2);
            int varn = check.CountVar;
            int conn = check.CountCon;
            // Names counted as variables, as constants, or a mix are accepted when their total
            // equals the equation count; each branch calls Replace once per counted name, with n
            // as its limit.
            if (varn == n)
            {
                for (int i = 0; i < n; i++)
                {
                    string s = ee[i];
                    foreach (string var in check.Vars)
                    {
                        check.Replace(ref s, n);
                    }
                    ee[i] = s;
                }
            }
            else if (varn == 0 && conn == n)
            {
                for (int i = 0; i < n; i++)
                {
                    string s = ee[i];
                    foreach (string con in check.Cons)
                    {
                        check.Replace(ref s, n);
                    }
                    ee[i] = s;
                }
            }
            else if (varn + conn == n)
            {
                for (int i = 0; i < n; i++)
                {
                    string s = ee[i];
                    foreach (string var in check.Vars)
                    {
                        check.Replace(ref s, n);
                    }
                    foreach (string con in check.Cons)
                    {
                        check.Replace(ref s, n);
                    }
                    ee[i] = s;
                }
            }
            else
            {
                // Otherwise Replace is applied to the original text and, when it reports a change,
                // the whole solve restarts on the rewritten ss; ss is ref, so the caller sees the
                // rewrite.
                int err = check.Replace(ref ss, n);
                if (err > 0)
                    return Equations(ref ss);
                return -1;
            }
            //参数短，则求解结果显示变量名短
            string[] var_name = new string[n];
            int k4 = 0;
            foreach (string var in check.TVars)
            {
                var_name[k4] = var;
                k4++;
            }
            // Sorted by name, so X[k] is the value of the k-th name in sorted order, e.g. x before
            // y; the stored result names follow the same order.
            Array.Sort<string>(var_name);
            double ee2 = System.Math.Pow(10, -10);//精度
            double[] X = new double[n];//未知量
            Dictionary<int, double[]> X2 = new Dictionary<int, double[]>();
            // Trial i pairs a starting difference step h = seeds1[i] with a shrink factor t =
            // seeds2[i]; h is multiplied by t after each iteration, so e.g. trial 3 starts at h=5
            // and divides it by 2.5 each time.
            double[] seeds1 = new double[] { 0.1, 0.1, 0.5, 5, 0.4, 0.3, 10, 0.2 };
            double[] seeds2 = new double[] { 0.1, 0.1, 0.3, 0.4, 0.5, 0.08, 0.02, 0.8 };
            for (int i = 0; i < seeds1.Length; i++)
            {
                // Eight starting vectors, since different starts can reach different solutions;
                // for n=3 they are zeros, ones, 1,2,3, then 3,2,1, then -1.5,-0.5,0.5, then
                // 1.5,0.5,-0.5, then 1.5,4.5,7.5, and -1s. Each case overwrites all of X, so one
                // trial's end point does not carry into the next.
                switch (i)
                {
                    case 0:
                        for (int j = 0; j < n; j++) X[j] = 0;
                        break;
                    case 1:
                        for (int j = 0; j < n; j++) X[j] = 1;
                        break;
                    case 2:
                        for (int j = 0; j < n; j++) X[j] = j + 1;
                        break;
                    case 3:
                        for (int j = 0; j < n; j++) X[j] = n - j;
                        break;
                    case 4:
                        for (int j = 0; j < n; j++) X[j] = j - n / 2.0;
                        break;
                    case 5:
                        for (int j = 0; j < n; j++) X[j] = n / 2.0 - j;
                        break;
                    case 6:
                        for (int j = 0; j < n; j++) X[j] = n / 2.0 + j * n;
                        break;
                    case 7:
                        for (int j = 0; j < n; j++) X[j] = -1;
                        break;
                }
                if (equations(Data2, ee, var_name, ee2,
                        seeds1[i], seeds2[i], n, 0, ref X))
                {
                    bool add = true;
                    if (X2.Count > 0)
                    {
                        for (int j = 0; j < X2.Count; j++)
                        {

                            int same = 0;
                            for (int k = 0; k < n; k++)
                            {
                                // Rounding to 9 places lets near-identical results from different
                                // starts compare equal, so each distinct solution is stored once;
                                // the Clone keeps the stored copy apart from X, which the next
                                // trial overwrites.
                                X[k] = System.Math.Round(X[k], 9);
                                if (X2[j][k] == X[k])
                                {
                                    same++;
                                }
                            }
                            if (same == n)
                            {
                                add = false;
                                break;
                            }
                        }
                    }
                    if (add)
                    {
                        X2.Add(X2.Count, (double[])X.Clone());
                    }
                }
            }
            // One solution gives each unknown a scalar such as equ_x12; several give each unknown
            // a vector such as _x12 whose j-th entry belongs to solution j, so equal positions
            // across the unknowns form one solution. No solution leaves value empty.
            if (X2.Count == 1)
            {
                for (int k = 0; k < n; k++)
                {
                    string var = "equ_" + var_name[k] + Data.Var.Count;
                    Data.Var.Value(var, X2[0][k]);
                    value.Add(var_name[k], var);
                }
            }
            else if (X2.Count > 1)
            {
                for (int k = 0; k < n; k++)
                {
                    double[] v = new double[X2.Count];
                    for (int j = 0; j < X2.Count; j++)
                    {
                        v[j] = X2[j][k];
                    }
                    string var = "_" + var_name[k] + Data.Var.Count;
                    Data.Var.Value(var, v);
                    value.Add(var_name[k], var);
                }
            }
            return 1;
        }
        /// <summary>
        /// One step of a difference Newton iteration, repeated by recursion. All residuals f_i are
        /// evaluated at X, and X is accepted, rounded to 9 places, once the largest |f_i| is below
        /// ee (1e-10 from Equations). Otherwise A[i,j] holds f_i with only x_j raised by h, Jordan
        /// solves A·z = f, and X - h·z/(1-Σz) is exactly the Newton step for the Jacobian estimate
        /// (A[i,j]-f_i)/h. A failed evaluation, a singular A or more than 10000 steps gives false.
        /// </summary>
        private bool equations(DataLib.DB db, string[] es, string[] var, 
            double ee, double h, double t, int count, 
            int outCount, ref double[] X)
        {
            double[] YY = new double[count];
            double[] V = new double[count];
            double[,] A = new double[count, count];
            double Y = 0;
            string exp = "";
            //验证根是否正确
            for (int i = 0; i < count; i++)
            {
                // Every unknown is written into db before each equation is evaluated, so each f_i
                // sees the whole current X.
                for (int j = 0; j < count; j++)
                {
                    db.Var.Value(var[j], X[j]);
                }
                op.DataTmp = db;
                exp = es[i];
                int err = op.Calculation(ref exp);
                if (err >= 0)
                {
                    if (op.Exp.Data.Value(out Y) == 0)
                    {
                        YY[i] = Y;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            for (int n = 0; n < count; n++)
            {
                V[n] = System.Math.Abs(YY[n]);
            }
            // Sorting the absolute residuals puts the largest last, so V[count-1] is the largest
            // residual.
            Array.Sort<double>(V);
            if (V[count - 1] < ee)
            {
                for (int n = 0; n < count; n++)
                {
                    X[n] = System.Math.Round(X[n], 9);
                }
                return true;
            }
            else if (outCount > 10000)//定值无解
            {
                return false;
            }
            outCount++;
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < count; j++)
                {
                    for (int k = 0; k < count; k++)
                    {
                        // Only x_j is raised by h while the others stay at X, which builds column
                        // j of A.
                        if (j != k)
                            db.Var.Value(var[k], X[k]);
                        else
                            db.Var.Value(var[k], X[k] + h);
                    }
                    op.DataTmp = db;
                    exp = es[i];
                    int err = op.Calculation(ref exp);
                    if (err >= 0)
                    {
                        if (op.Exp.Data.Value(out Y) == 0)
                        {
                            A[i, j] = Y;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            double ss = 0;
            // Jordan overwrites YY with z and changes A; both are rebuilt on the next step.
            if (Jordan(A, ref YY))
            {
                foreach (double v1 in YY)
                {
                    ss = ss + v1;
                }
                // With s = Σz the step is X - h·z/(1-s). E.g. one unknown, f=x-2 at x=0 with
                // h=0.1: f=-2, A=f(0.1)=-1.9, z≈1.0526, 1-s≈-0.0526, and X = 0 -
                // 0.1·1.0526/(-0.0526) = 2, the root in one step.
                ss = (1 - ss);
                for (int i = 0; i < count; i++)
                {
                    X[i] = X[i] - h * YY[i] / ss;
                }
                // The difference step shrinks by t every iteration, so the Jacobian estimate is
                // taken over ever smaller steps.
                h = h * t;
                return equations(db, es, var, ee, h, t, count, outCount, ref X);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 线性方程直接求解
        /// </summary>
        /// <param name="a">系数矩阵</param>
        /// <param name="b">线性方程右端常数向量</param>
        /// <returns></returns>
        public bool Jordan(double[,] a, ref double[] b)
        {
            // Gauss-Jordan elimination with full pivoting: a is changed in place and b is replaced
            // by the solution of a·x = b, rounded to 12 places; false means a zero pivot, the
            // remaining block of a being all zero. mi[i] records the column swapped into place i
            // so the solution can be unpermuted at the end. E.g. a=[[0,2],[3,0]], b=[4,6]: pivot 3
            // swaps the rows and b ends as [2,2], i.e. x0=2, x1=2.
            int i, j, n;
            int m = 0;
            n = b.Length;
            double max;
            int[] mi = new int[n];
            for (i = 0; i < n; i++)
            {
                max = 0;
                // Searches the whole remaining block, rows and columns from i on, for the largest
                // magnitude; m and mi[i] note where it is.
                for (j = i; j < n; j++)
                {
                    for (int k = i; k < n; k++)
                    {
                        if (System.Math.Abs(a[j, k]) > max)
                        {
                            max = System.Math.Abs(a[j, k]);
                            mi[i] = k;
                            m = j;
                        }
                    }
                }
                if (max == 0) return false;
                if (mi[i] != i)
                {
                    // A column swap changes which unknown sits in column i, so it covers every
                    // row; the matching swap of b entries comes at the end.
                    for (j = 0; j < n; j++)
                    {
                        max = a[j, i];
                        a[j, i] = a[j, mi[i]];
                        a[j, mi[i]] = max;
                    }
                }
                if (m != i)
                {
                    // Columns before i are no longer read, so the row swap starts at column i; b
                    // swaps along with its row.
                    for (j = i; j < n; j++)
                    {
                        max = a[i, j];
                        a[i, j] = a[m, j];
                        a[m, j] = max;
                    }
                    max = b[i];
                    b[i] = b[m];
                    b[m] = max;
                }
                // Row i is scaled as if its pivot were 1; a[i,i] itself is not rewritten, which is
                // why only later columns are divided.
                for (j = i + 1; j < n; j++)
                {
                    a[i, j] /= a[i, i];
                }
                b[i] /= a[i, i];
                // Column i is cleared from every other row, above as well as below, so the system
                // ends diagonal and b holds the solution with no back substitution.
                for (j = 0; j < n; j++)
                {
                    if (j != i)
                    {
                        for (int k = i + 1; k < n; k++)
                        {
                            a[j, k] -= a[j, i] * a[i, k];
                        }
                        b[j] -= a[j, i] * b[i];
                    }
                }
            }
            // Undoes the column swaps in reverse order, putting each unknown's value back at its
            // original position.
            for (i = n - 1; i >= 0; i--)
            {
                if (mi[i] != i)
                {
                    max = b[i];
                    b[i] = b[mi[i]];
                    b[mi[i]] = max;
                }
                b[i] = System.Math.Round(b[i], 12);
            }
            return true;
        }
        #endregion

        #region 结构化程序解释
        /// <summary>
        /// 结构化表达式解释运算
        /// </summary>
        /// <param name="index">过程脚本编号</param>
        /// <param name="s">返回值，需要在过程中设置</param>
        /// <param name="err">错误信息或运行结果</param>
        /// <returns>-1错误，0结果，1代表正常</returns>
        public int Sub(int index, ref string s, out string err)
        {
            err = "";
            DataLib.DB db2 = Data.Clone();
            DataLib.FUNC func = new DataLib.FUNC();
            Parm parm = new Parm(db2);
            string parms = func.Line(index, 0);
            string[] parms2 = parms.Split(',');
            int parm_c = parm[s, parms2];//参数表加入
            if (parm_c == -1)
            {
                err = "参数错误,参数个数不正确或参数值无法计算";
                return -1;
            }
            s = "";
            Matrix.Mat matrix = new Matrix.Mat();
            // One FOR object tracks every loop of this run and keeps the loop value in db2's _for.
            FOR forc = new FOR(db2);
            op.Data = db2;
            // h is the current if depth, and ifi[h] becomes 1 once a branch at that depth is
            // chosen, so a later elseif or else at that depth skips to endif.
            int h = 0;
            Dictionary<int, int> ifi = new Dictionary<int, int>();
            int n = func.Length(index);
            //开始解释
            for (int i = 1; i < n; i++)
            {
                // Cmd returns the first word of line i as the keyword and the rest in parms; a
                // first word holding '=' or '{' gives an empty keyword, and a line without a space
                // comes back whole as both, so e.g. x=1 also reaches the default case.
                string cmds = Cmd(index, i, out parms);
                double scalar;
                double[] vector;
                double[,] matrix2;
                int k = 0;
                switch (cmds)
                {
                    #region 函数过程
                    case "function":
                        // The next word names the built-in and the rest are its arguments, which
                        // parm evaluates into db2's _parm0, _parm1, …; parm_c is how many.
                        cmds = Cmd(ref parms);
                        parm_c = parm[parms];
                        switch (cmds)
                        {
                            case "_sort":
                                // Kind codes follow the case labels below, 1 a vector and 2 a
                                // matrix; anything below 1 is rejected as the first argument.
                                int kind = db2.Var.Value("_parm0", out scalar, out vector, out matrix2);
                                if (kind < 1)
                                {
                                    err = "[sort]过程第一个参数必需是数集";
                                    return -1;
                                }
                                double[] vector2;
                                double[,] matrix3;
                                switch (parm_c)
                                {
                                    case 1://[sort](a)
                                        switch (kind)
                                        {
                                            case 1://一维数组
                                                // The sorted set is stored in db2 under the
                                                // built-in's own name, _sort, where later lines can
                                                // read it.
                                                db2.Var.Value(cmds, //参数
                                                    matrix.Sort(vector));
                                                break;
                                            case 2://二维数组
                                                db2.Var.Value(cmds, //参数
                                                    matrix.Sort(matrix2));
                                                break;
                                        }
                                        break;
                                    case 2://[sort](a,1/2)
                                        k = db2.Var.Value("_parm1", out scalar, out vector2, out matrix3);
                                        if (k == 0)
                                        {
                                            switch (kind)
                                            {
                                                case 1://一维数组
                                                    db2.Var.Value(cmds, //参数
                                                        matrix.Sort(vector, scalar));
                                                    break;
                                                case 2://二维数组
                                                    db2.Var.Value(cmds, //参数
                                                       matrix.Sort(matrix2, scalar));
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            err = "[sort]过程第二个参数必需是数值";
                                            return -1;
                                        }
                                        break;
                                    case 3://[sort](a,1/2,Distinct)
                                        k = db2.Var.Value("_parm1", out scalar, out vector2, out matrix3);
                                        if (k != 0)
                                        {
                                            err = "[sort]过程第二个参数必需是数值";
                                            return -1;
                                        }
                                        double s3 = scalar;
                                        k = db2.Var.Value("_parm2", out scalar, out vector2, out matrix3);
                                        if (k == 0)
                                        {
                                            switch (kind)
                                            {
                                                case 1://一维数组
                                                    // A nonzero Distinct drops repeated values.
                                                    if (scalar != 0) vector = matrix.Distinct(vector);
                                                    db2.Var.Value(cmds, //参数
                                                        matrix.Sort(vector, s3));
                                                    break;
                                                case 2://二维数组
                                                    db2.Var.Value(cmds, //参数
                                                        matrix.Sort(matrix2, s3,scalar));
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            err = "[Distinct]过程第二个参数必需是数值";
                                            return -1;
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                    #endregion
                    #region 点输出 print xxxx
                    case "print":
                        k = 0;
                        // s1 is the output text; each {name} in it is replaced by name's value
                        // evaluated in db2, and the loop ends when GetName leaves k below 0.
                        string s1 = parms;
                        while (true)
                        {
                            string sname = GetName(parms, ref k);
                            if (sname.Length > 0)
                            {
                                op.DataTmp = db2;
                                string sexp = sname;
                                int cc = op.Calculation(ref sexp);
                                if (cc >= 0)
                                {
                                    // E.g. "y={a}" with a=2 prints y=2, the value in its own
                                    // ToString form.
                                    s1 = s1.Replace("{" + sname + "}", op.Exp.Data.ToString());
                                }
                                else
                                {
                                    err = "在行 " + func.Line(index, i) + " 处有错误";
                                    return -1;
                                }
                            }
                            if (k < 0)
                            {
                                break;
                            }
                        }
                        // <sN> inserts N spaces and <s> one: "<s4>" has length 4 and its digit 4
                        // gives PadRight(4); <s0> still gives one space because PadRight never
                        // shortens a string.
                        if (Regex.IsMatch(s1, @"<s[0-9]{0,}>", RegexOptions.Compiled))
                        {
                            foreach (Match m in Regex.Matches(s1, @"<s[0-9]{0,}>", RegexOptions.Compiled))
                            {
                                string s2 = m.ToString();
                                int lenth = s2.Length;
                                if (lenth > 3)
                                {
                                    lenth = Convert.ToInt16(s2.Substring(2, lenth - 3));
                                }
                                else
                                {
                                    lenth = 1;
                                }
                                s1 = s1.Replace(s2, " ".PadRight(lenth, ' '));
                            }
                        }
                        s1 = s1.Replace("<r>", "\r\n");
                        // Tidies signs after substitution: "x+{b}" with b=-2 reads x+-2 and
                        // becomes x-2, and "--" becomes "+".
                        s1 = s1.Replace("+-", "-"); 
                        s1 = s1.Replace("--", "+");
                        // Output is appended to err, which thus carries normal output as well as
                        // error text; an error later in the run replaces it.
                        err = err + s1;
                        break;
                    #endregion
                    #region 赋值语句 set (x+1)=f(x)
                    case "set":
                        op.DataTmp = db2;
                        // set name=expression: only the text between the first and a second '=' is
                        // evaluated.
                        string[] set_ss = parms.Split('=');
                        k = op.Calculation(ref set_ss[1]);
                        if (k < 0)
                        {
                            err = "在行 " + func.Line(index, i) + " 处有错误";
                            return -1;
                        }
                        // The result is stored under the left-hand name both in Data, where the
                        // caller keeps it, and in db2, where following lines read it.
                        op.Exp.Data.Copy(set_ss[0], Data);//复制回主解释器
                        //复制运算结果于运算集
                        op.Exp.Data.Copy(set_ss[0], db2);
                        break;
                    #endregion
                    #region 过程返回值 return 表达式
                    case "return":
                        op.DataTmp = db2;
                        k = op.Calculation(ref parms);
                        if (k < 0)
                        {
                            err = "在行 " + func.Line(index, i) + " 处有错误";
                            return -1;
                        }
                        // The value is copied into Data as _index, e.g. _3 for script 3, and s
                        // returns that name; execution stops here.
                        s = "_" + index;
                        return op.Exp.Data.Copy("_" + index, Data);
                    #endregion
                    #region 预测结果检验 check 原始数列,模型数列
                    case "check":
                        string[] ss1 = parms.Split(',');
                        // check orig,model: both names must hold vectors (kind 1); checkpredrict's
                        // report is appended to err.
                        k = db2.Value(ss1[0].Trim(),out scalar,out vector,out matrix2);
                        if (k != 1)
                        {
                            err = "在行 " + func.Line(index, i) + " 处有错误,参数需数列";
                            return -1;
                        }
                        double[] Y1 = vector;
                        k = db2.Value(ss1[1].Trim(), out scalar,out vector, out matrix2);
                        if (k != 1)
                        {
                            err = "在行 " + func.Line(index, i) + " 处有错误,参数需数列";
                            return -1;
                        }
                        double[] Y2 = vector;
                        err = err + checkpredrict(Y1, Y2);
                        break;
                    #endregion
                    #region if语句  if x==0
                    case "if":
                        // Opens a new depth level; ifi entries are reused by depth, so the entry
                        // is reset to 0 on each if.
                        h++;
                        if (!ifi.ContainsKey(h)) ifi.Add(h, 0);
                        else ifi[h] = 0;
                        switch (IsCond(db2, parms))
                        {
                            case 1://条件成立
                                ifi[h] = 1;
                                break;
                            case 0://条件错误查找elseif或else
                                // False condition: elseif moves i onto the elseif that holds, the
                                // else or the endif, so execution resumes on the line after it;
                                // ifi[h] is 1 because a branch has now been chosen.
                                ifi[h] = elseif(index, ref i, n, db2);
                                if (ifi[h] < 0)
                                {
                                    err = "在行 " + func.Line(index, i) + " 处有错误";
                                    return -1;
                                }
                                break;
                            default:
                                err = "在行 " + func.Line(index, i) + " 处有错误";
                                return -1;
                        }
                        break;
                    #endregion
                    #region elseif语句的IF,elseif和else语句结尾,查endif
                    case "elseif":
                    case "else":
                        // Reaching elseif or else after a branch has run ends that branch, so i
                        // jumps to the matching endif and execution continues after it.
                        if (ifi[h] == 1) i = endif(index, i, n);
                        break;
                    #endregion
                    case "endif":
                        // Leaves the current depth; its ifi entry stays and is reset when that
                        // depth is entered again.
                        h--;
                        break;
                    #region 循环
                    case "for":
                        // Records the loop with this line as its start and sets _for; the body
                        // follows.
                        forc.Init(parms, i);
                        break;
                    case "break":
                        // close finds this loop's next, passing nested for…next pairs; Break drops
                        // the loop and returns that line, so execution resumes after next.
                        i = forc.Break(close(index, i, n, "for", "next"));
                        break;
                    case "next":
                        // While the loop goes on, Next returns the for line, so the i++ of the
                        // script loop resumes at the first body line without running Init again;
                        // otherwise execution moves past next.
                        i = forc.Next(i);
                        break;
                    #endregion
                    default:
                        // IsCond points op.Data at its clone, so an assignment is sent back to db2.
                        op.Data = db2;
                        op.DataTmp = db2;
                        // Any other line, e.g. an assignment, is evaluated in db2; only -1 counts
                        // as an error here.
                        k = op.Calculation(ref parms);
                        if (k == -1)
                        {
                            err = "在行 " + func.Line(index, i) + " 处有错误";
                            return -1;
                        }
                        break;
                }
            }
             // Reaching the end without return gives 0, with s left empty.
             return 0;
        }
        #region 解释用子过程
        //逻辑表达式的解释计算
        private int IsCond(DataLib.DB db, string cmds) 
        {
            // Evaluates a condition to 1 or 0, or -1 on error, in four passes: calls of the form
            // _N(...) and then innermost arithmetic groups are evaluated into temporaries _if0,
            // _if1, …; each comparison is reduced to 1 or 0; finally and/or chains are folded,
            // innermost parentheses first. The temporaries go into the clone d, so db receives
            // none of them, but op is left pointing at d.
            DataLib.DB d = db.Clone();//调用的过程数据集合
            op.Data = d;
            op.DataTmp = d;//为逻辑表达式
            //-----------------------------1 if (y(x+1)=x+1)----------------------
            //函数_(x)
            int k1 = 0;
            int n = cmds.Length;
            StringBuilder s = new StringBuilder(n);
            double y;
            int k = 0;
            // A call such as _2(x+1) is cut out by matching parentheses and replaced by a
            // temporary, e.g. "_2(x+1)>3" becomes "_if0>3".
            while (Regex.IsMatch(cmds, @"_[0-9]+\("))
            {
                int i = cmds.IndexOf('_');
                int j = cmds.IndexOf('(', i);
                int depth = 0;
                int ll;
                for (ll = j + 1; ll < n; ll++)
                {
                    char c = cmds[ll];
                    if (c == ')')
                    {
                        if (depth == 0) break;
                        depth--;
                    }
                    else if (c == '(')
                    {
                        depth++;
                    }
                }
                string s1 = cmds.Substring(i, ll - i + 1);
                string s2 = s1;
                int c2 = op.Calculation(ref s2);
                if (c2 == -1) return -1;
                c2 = op.Exp.Data.Value(out y);
                if (c2 != 0) return -1;
                d.Var.Value("_if" + k, y);
                cmds = cmds.Replace(s1, "_if" + k);
                k++;
            }
            //一层小括号快速计算
            k1 = 0;
            while (true)
            {
                // An innermost group without comparison signs or spaces is arithmetic, so it is
                // evaluated and replaced: "(x+1)>2" becomes "_if1>2". Groups holding >, <, = or a
                // space are logical grouping and are skipped past j.
                int i = cmds.IndexOf('(', k1);
                if (i < 0)
                {
                    break;
                }
                i++;
                int j = cmds.IndexOf(')', i);
                if (j < i) return -1;
                string s1 = cmds.Substring(i, j - i);
                //必须判断运算表达式，尽可能小
                int ii = s1.LastIndexOf('(');
                if (ii >= 0)
                {
                    s1 = s1.Substring(ii + 1);
                }
                if (s1.IndexOfAny(new char[]{'>','<','=',' '})>=0)
                {
                    k1 = j;
                }
                else
                {
                    string s2 = s1;
                    int c2 = op.Calculation(ref s2);
                    if (c2 == -1) return -1;
                    c2 = op.Exp.Data.Value(out y);
                    if (c2 != 0) return -1;
                    d.Var.Value("_if" + k, y);
                    cmds = cmds.Replace("(" + s1 + ")", "_if" + k);
                    k1 = i + 1;
                    k++;
                }
            }
            //干掉所有的表达式，以1或0代替
            double x=0, y1=0;
            string s0 = "";
            int k2 = 0;
            k1 = 0;
            n = cmds.Length;
            // Each comparison becomes one digit: sign characters gather in s0, so '>' then '='
            // gives ">=", the left operand goes to x and the right to y1, then Cond appends "1" or
            // "0". E.g. with x=3 and y=5, "x>=1 and y<2" becomes "1 and 0".
            while (k1 < n)
            {
                string cond = GetExp(cmds, ref k1, n);
                switch (cond)
                {
                    case ">":
                    case "<":
                    case "=":
                        k1++;
                        s0 = s0 + cond;
                        break;
                    case "(":
                    case ")":
                    case " ":
                        s.Append(cond);
                        k1++;
                        break;
                    case "and":
                    // and/or are copied through; GetExp already stopped at the following space, so
                    // k1 is not advanced.
                    case "or":
                        s.Append(cond);
                        break;
                    default:
                        k = op.Calculation(ref cond);
                        if (k == -1) return -1;
                        if (k2 == 0)
                        {
                            op.Exp.Data.Value(out x);
                            k2 = 1;
                        }
                        else
                        {
                            op.Exp.Data.Value(out y1);
                            s.Append(Cond(s0, x, y1));
                            k2 = 0;
                            s0 = "";
                        }
                        break;
                }
            }
            cmds = s.ToString();
            //大中小括号优先处理
            while (true)
            {
                // The last '(' opens an innermost group, whose and/or chain folds to one digit,
                // e.g. "(1 or 0) and 1" becomes "1 and 1".
                int i = cmds.LastIndexOf('(');
                if (i < 0)
                {
                    break;
                }
                int j = cmds.IndexOf(')', i);
                if (i > j) return -1;
                i++;
                string s1 = cmds.Substring(i, j - i);
                string s2 = s1;
                if (!Cond(ref s2)) return -1;
                cmds = cmds.Replace("(" + s1 + ")", s2);
            }
            // A single digit needs no folding; a longer string is still a chain to fold.
            if (cmds.Length > 1)
            {
                if (!Cond(ref cmds)) return -1;
            }
            // Convert.ToInt16 turns the remaining "1" or "0" into the result.
            return Convert.ToInt16(cmds);
        }
        private bool Cond(ref string cmds)
        {
            //and和or,or和and
            // The expected token order is value op value op …. The fold has no precedence, so "1
            // or 0 and 0" is read as ((1 or 0) and 0), which gives 0. A single value, such as the
            // 1 that "(x>1)" gives, stands as it is.
            string[] ss = cmds.Split(' ');
            if (ss.Length < 2) return ss[0].Length > 0;
            int k1 = 1;
            string s1 = ss[0];
            while (k1 < ss.Length)
            {
                string s2 = ss[k1];
                k1 = k1 + 1;
                string s3 = ss[k1];
                k1 = k1 + 1;
                s1 = Cond(s2, s1, s3);
            }
            cmds = s1;
            return true;
        }
        //对子条件两两合并
        private string Cond(string cond, double fore, double cure)
        {
            // Compares the two operands with the gathered operator, giving "1" or "0"; operator
            // text that matches no case, such as "=<", gives "0".
            string value = "0";
            switch (cond)
            {
                case ">":
                    if (fore > cure) value = "1";
                    break;
                case "<":
                    if (fore < cure) value = "1";
                    break;
                case "=":
                case "==":
                    if (fore == cure) value = "1";
                    break;
                case ">=":
                    if (fore >= cure) value = "1";
                    break;
                case "<=":
                    if (fore <= cure) value = "1";
                    break;
                case "<>":
                    if (fore != cure) value = "1";
                    break;
            }
            return value;
        }
        //对子条件模糊值合并
        private string Cond(string cond, string fore, string cure)
        {
            // Only a value of exactly 1 counts as true; both inputs must parse as Int16, as the
            // digits from the comparison pass do.
            string value = "0";
            int fore2 = Convert.ToInt16(fore);
            int cure2 = Convert.ToInt16(cure);
            switch (cond)
            {
                case "and":
                    if (fore2 == 1 && cure2 == 1)
                        value = "1";
                    break;
                case "or":
                    if (fore2 == 1 || cure2 == 1)
                        value = "1";
                    break;
            }
            return value;
        }
        private string GetExp(string s, ref int start, int Length)
        {
            // Returns the next token from start: a lone delimiter (space, parentheses, >, =, <)
            // when one is next, otherwise the text up to the next delimiter, leaving start on it;
            // a [...] span is taken whole, delimiters included, so "[a b]>1" yields "[a b]".
            StringBuilder s1 = new StringBuilder(Length);
            while (start < Length)
            {
                char c = s[start];
                switch (c)
                {
                    case ' ':
                    case '(':
                    case ')':
                    case '>':
                    case '=':
                    case '<':
                        if (s1.Length == 0) return c.ToString();
                        return s1.ToString();
                    case '[':
                        s1.Append(c);
                        while (c != ']')
                        {
                            start++;
                            c = s[start];
                            s1.Append(c);
                        }
                        break;
                    default:
                        s1.Append(c);
                        break;
                }
                start++;
            }
            return s1.ToString();
        }
        //得到当前命令
        private string Cmd(int index, int line, out string cmds)
        {
            // Splits the first word off as the keyword and puts the rest in cmds; a first word
            // with '=' or '{' is a statement rather than a keyword, so cmd is empty and cmds the
            // whole line.
            DataLib.FUNC func = new DataLib.FUNC();
            string s = func.Replace(func.Line(index, line));
            int k = s.IndexOf(' ');
            string cmd;
            if (k < 0)
            {
                cmd = s;
                cmds = s;
            }
            else
            {
                cmd = s.Substring(0, k);
                if (cmd.IndexOfAny(new char[] { '=', '{' }) < 0)
                {
                    cmds = s.Substring(k + 1);
                }
                else
                {
                    cmd = "";
                    cmds = s;
                }
            }
            return cmd;
        }
        //得到函数中当前命令
        private string Cmd(ref string cmds)
        {
            // The same split for the text after function, except that '=' or '{' at position 0 of
            // the first word does not count, and when the word is rejected cmds is left whole.
            int k = cmds.IndexOf(' ');
            string s1 = "";
            if (k < 0)
            {
                s1 = cmds;
            }
            else
            {
                s1 = cmds.Substring(0, k);
                if (s1.IndexOfAny(new char[] { '=', '{' }) > 0)
                {
                    s1 = "";
                }
                else
                {
                    // The rest, such as "a,1" of "_sort a,1", is left in cmds as the arguments.
                    cmds = cmds.Substring(k + 1);
                }
            }
            return s1;
        }
        //返回elseif的标志
        private int elseif(int index, ref int line, int Count, DataLib.DB db)
        {
            // The search starts after the if line. It returns 1 at the first elseif that holds, at
            // else, or at endif, and it leaves line on that statement so execution continues from
            // there. The lines of an if block nested in a branch are passed over, depth counting
            // them.
            line++;
            int depth = 0;
            while (line < Count)
            {
                string s;
                string cmd = Cmd(index, line, out s);
                switch (cmd)
                {
                    case "if":
                        depth++;
                        break;
                    case "elseif":
                        if (depth > 0) break;
                        switch(IsCond(db,s))
                        {
                            case 1://条件成立
                                return 1;
                            case 0://条件错误查找下一个elseif或else
                                // A false elseif continues the search from its own line; the
                                // recursion restarts at depth 0, which fits because this elseif is
                                // at the top level of the block.
                                return elseif(index, ref line, Count, db);
                            default://无条件错误
                                return -1;
                        }
                    case "else":
                        if (depth > 0) break;
                        return 1;
                    case "endif":
                        if (depth > 0)
                        {
                            depth--;
                            break;
                        }
                        return 1;
                }
                line++;
            }
            // Running off the end returns 1 with line at Count, so the script loop ends.
            return 1;
        }
        /// <summary>
        /// Returns the line of the endif that closes the current if block, passing over nested if
        /// blocks, or Count when there is none, which ends the script loop.
        /// </summary>
        private int endif(int index, int Line, int Count)
        {
            return close(index, Line, Count, "if", "endif");
        }
        /// <summary>
        /// Returns the line of the end word (endif, next) that closes the current block, passing
        /// over blocks nested in it that open with open (if, for), or Count when there is none.
        /// </summary>
        private int close(int index, int Line, int Count, string open, string end)
        {
            int depth = 0;
            while (Line < Count)
            {
                string s;
                string cmd = Cmd(index, Line, out s);
                if (cmd == open)
                    depth++;
                else if (cmd == end)
                {
                    if (depth == 0) return Line;
                    depth--;
                }
                Line++;
            }
            return Count;
        }
        //检验预测结果
        private string checkpredrict(double[] Y1, double[] Y2)
        {
            // Builds a text report comparing the first n = Y1.Length values of Y1 (observed) with
            // Y2 (model): residuals e = Y1 - Y2, their absolute total and mean, then the
            // deviations of the data and of the residuals and their ratio C, which sets the
            // reliability (1-C)·100% and a grade. Y2 must hold at least n values; entries past n
            // are listed as predictions.
            int n = Y1.Length;
            double[] e = new double[n];
            double s1 = 0;
            double s2 = 0;
            for (int i = 0; i < n; i++)
            {
                e[i] = Y1[i] - Y2[i];
                s1 = s1 + Y1[i];
                s2 = s2 + System.Math.Abs(e[i]);
            }
            double Y0 = s1 / n;
            double e0 = s2 / n;
            string sy = "原始数据：";
            string sys = "模型数据：";
            string se = "预测误差：";
            // Column width: decimal places plus the digits of the rounded total plus 2, e.g. Round
            // 2 and total 1234 give 8.
            int len = Data.Round + System.Math.Round(s1, 0).ToString().Length + 2;
            for (int i = 0; i < n; i++)
            {
                sy = sy + System.Math.Round(Y1[i], Data.Round).ToString().PadRight(len, ' ');
                sys = sys + System.Math.Round(Y2[i], Data.Round).ToString().PadRight(len, ' ');
                se = se + System.Math.Round(e[i], Data.Round).ToString().PadRight(len, ' ');
            }
            string ss = "\r\n" + sy + "\r\n" + sys + "\r\n" + se + "\r\n" +
                "原始数据个数：" + n.ToString().PadRight(10, ' ') +
                "原始数据总和：" + s1.ToString().PadRight(10, ' ') +
                "原始数据平均：" + System.Math.Round(Y0, Data.Round).ToString().PadRight(10, ' ');
            sy = "绝对误差总和：" + System.Math.Round(s2, Data.Round).ToString().PadRight(10, ' ') +
                "平均绝对误差：" + System.Math.Round(e0, Data.Round).ToString().PadRight(10, ' ');
            s1 = 0;
            s2 = 0;
            for (int i = 0; i < n; i++)
            {
                // Population deviations (divided by n): the data about its mean Y0, and the
                // residuals about e0, the mean absolute residual.
                s1 = s1 + System.Math.Pow(Y1[i] - Y0, 2);
                s2 = s2 + System.Math.Pow(e[i] - e0, 2);
            }
            Y0 = System.Math.Round(System.Math.Sqrt(s1 / n), Data.Round);
            e0 = System.Math.Round(System.Math.Sqrt(s2 / n), Data.Round);
            // C is the residual deviation over the data deviation, rounded to 2 places; e.g. 0.2
            // prints 80% and grade 1 (below 0.35), 0.4 gives grade 2, 0.6 grade 3, and 0.65 or
            // more grade 4.
            s2 = System.Math.Round(e0 / Y0, 2);
             ss = ss + "数据标准方差：" + Y0.ToString() + "\r\n" + sy +
                "误差标准方差：" + e0.ToString() + "\r\n";
            ss = ss + "可信程度：" + (((1 - s2) * 100).ToString() + "%").PadRight(6, ' ') + "精度等级：";
            if (s2 < 0.35)
            {
                ss = ss + "一级";
            }
            else if (s2 < 0.5)
            {
                ss = ss + "二级";
            }
            else if (s2 < 0.65)
            {
                ss = ss + "三级";
            }
            else
            {
                ss = ss + "四级(不宜使用)";
            }
            if (Y2.Length > n)
            {
                ss = ss + "\r\n预测数据：";
                for (int i = n; i < Y2.Length; i++)
                {
                    ss = ss + System.Math.Round(Y2[i],Data.Round).ToString() + "  ";
                }
            }
            return ss;
        }
        //循环结构体
        private class FOR : Comm
        {
            /// <summary>
            /// Loop state for one Sub run: ForData maps nesting level 1, 2, … to each open loop,
            /// curloop is the innermost level, and the innermost loop's counter is kept in the
            /// variable _for of the data set given here.
            /// </summary>
            DataLib.DB Data = new DataLib.DB();
            private Dictionary<int, FORDATA> ForData = new Dictionary<int, FORDATA>();
            private int curloop = 0;
            public FOR(DataLib.DB db)
            {
                Data = db;
            }
            public void Init(string parms, int line)
            {
                FORDATA d = new FORDATA();
                double start = 1;
                double end = 0;
                double step = 1;
                Dictionary<int, string> parmss = parm(parms);
                switch (parmss.Count)
                {
                    case 1:
                        end = Convert.ToDouble(parmss[0]);
                        break;
                    case 2:
                        start = Convert.ToDouble(parmss[0]);
                        end = Convert.ToDouble(parmss[1]);
                        break;
                    case 3:
                        start = Convert.ToDouble(parmss[0]);
                        step = Convert.ToDouble(parmss[1]);
                        end = Convert.ToDouble(parmss[2]);
                        break;
                }
                d.loopcur = start;
                d.loopstart = start;
                d.loopstep = step;
                d.loopend = end;
                d.linestart = line;
                //当前循环标志
                curloop = ForData.Count + 1;
                Data.Var.Value("_for", d.loopcur);
                ForData.Add(curloop, d);
            }
            /// <summary>
            /// Advances the innermost loop. A loop that passes its end, upward or with a negative
            /// step downward, is removed and 0 is returned, so execution continues after its next;
            /// otherwise the return value is the active loop, or 0 when none is left.
            /// </summary>
            private int DelLoop()//删除已结束过程
            {
                if (curloop > 0)
                {
                    FORDATA d = ForData[curloop];
                    // The step is added before the end test, e.g. start 1, end 3: after the pass
                    // with 3 the counter is 4, above 3, and the loop is removed.
                    d.loopcur = d.loopcur + d.loopstep;
                    if (d.loopstep < 0 ? d.loopcur < d.loopend : d.loopcur > d.loopend)
                    {
                        ForData.Remove(curloop);
                        curloop--;
                        // The lines after this next see the enclosing loop's value as _for.
                        if (curloop > 0) Data.Var.Value("_for", ForData[curloop].loopcur);
                        return 0;
                    }
                }
                return curloop;
            }
            public int Next(int line)
            {
                if (DelLoop() >0)
                {
                    // The loop goes on: _for takes the advanced value and control returns to the
                    // for line.
                    Data.Var.Value("_for", ForData[curloop].loopcur);
                    return ForData[curloop].linestart;
                }
                else
                {
                    return line;
                }
            }
            public int Break(int line)
            {
                // The innermost loop is dropped. line is its next, so execution continues after
                // the loop.
                ForData.Remove(curloop);
                curloop--;
                if (curloop > 0) Data.Var.Value("_for", ForData[curloop].loopcur);
                return line;
            }
        }
        /// <summary>
        /// State of one loop; being a class, the change DelLoop makes to loopcur is kept in ForData
        /// without writing the entry back.
        /// </summary>
        private class FORDATA
        {
            public double loopstart;
            public double loopend;
            public double loopstep;
            public double loopcur;
            public int linestart;
        }
        #endregion
        #endregion
    }
}
