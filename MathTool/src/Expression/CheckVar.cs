/*
 * Sorts the names of an expression into those the given store knows (constants or variables there)
 * and the unknown ones. Execute scans the text through Comm.Solve, and checkvar files each name.
 * The constructor runs Execute, so the counts and lists are ready as soon as the object exists.
 * Replace then picks which names become the unknowns, records them in Tvar, and writes explicit
 * '*' between each chosen name and any bracketed operator. When too many names remain, it splits
 * them and rescans with Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Expression
{
    public class CheckVar : Comm
    {
        /// <summary>
        /// Names that Replace took as unknowns. Execute empties it, so each rescan starts over, and
        /// only the keys are used.
        /// </summary>
        Dictionary<string, int> Tvar = new Dictionary<string, int>();
        Dictionary<string, int> var = new Dictionary<string, int>();
        Dictionary<string, int> con = new Dictionary<string, int>();
        Calc Calc = new Calc();
        DataLib.DB Data = new DataLib.DB();
        /// <summary>
        /// The db given here replaces the default store, so Data.Check looks names up in the
        /// caller's variables and in the shared constants.
        /// </summary>
        public CheckVar(DataLib.DB db, string s) { Data = db;Execute(s); }

        public void Execute(string s)
        {
            Tvar.Clear();
            var.Clear();
            con.Clear();
            Solve(ref s, new check(checkvar));
        }

        public int Count { get { return Tvar.Count; } }
        public int CountVar { get { return var.Count; } }
        public int CountCon { get { return con.Count; } }
        public IEnumerable<string> TVars
        {
            get
            {
                foreach (string v in Tvar.Keys)
                    yield return v;
            }
        }
        public IEnumerable<string> Vars
        {
            get
            {
                foreach (string v in var.Keys) yield return v;
            }
        }
        public IEnumerable<string> Cons
        {
            get
            {
                foreach (string v in con.Keys) yield return v;
            }
        }

        /// <summary>
        /// Returns how many names became unknowns, 0 when there are none to take, or -1 when too
        /// many remain and none has more than one letter. A known name is taken only when it is the
        /// single name and no unknown is present, so "pi*2" with max 1 takes pi.
        /// </summary>
        public int Replace(ref string s, int max)
        {
            int varn = CountVar;
            int conn = CountCon;
            int split;
            if (varn > 0 && varn <= max)
            {
                foreach (string v in var.Keys)
                {
                    s = replace(s, v);
                    if (!Tvar.ContainsKey(v)) Tvar.Add(v, 0);
                }
                return varn;
            }
            else if (varn == 0 && conn == 1 && conn <= max)
            {
                foreach (string v in con.Keys)
                {
                    s = replace(s, v);
                    if (!Tvar.ContainsKey(v)) Tvar.Add(v, 0);
                }
                return conn;
            }
            else if (varn > max)
            {
                // Too many unknowns: each multi-letter name is broken into single-letter products,
                // e.g. "ab" becomes "a*b", then the expression is rescanned and the check
                // repeated. The recursion stops because a rescan either lowers the count or yields
                // split of 0.
                split = 0;
                foreach (string v in var.Keys)
                {
                    split += Replace(ref s, v);
                }
                if (split > 0)
                {
                    Execute(s);
                    return Replace(ref s, max);
                }
                else
                {
                    return -1;
                }
            }
            else if (conn > max)
            {
                split = 0;
                foreach (string v in con.Keys)
                {
                    split += Replace(ref s, v);
                }
                if (split > 0)
                {
                    Execute(s);
                    return Replace(ref s, max);
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Numbers and "_n" function ids written by FUNC.Replace are skipped. vs and i are never
        /// changed and the result is always true, so the scan runs to the end and leaves the text
        /// as it was.
        /// </summary>
        bool checkvar(string s, ref string vs, ref int i)
        {
            if (char.IsNumber(vs, 0))
            {

            }
            else if (vs[0] == '_')
            {

            }
            else
            {
                if (Data.Check(vs) >= 0)
                {
                    if (!con.ContainsKey(vs)) con.Add(vs, 0);
                }
                else
                {
                    if (!var.ContainsKey(vs)) var.Add(vs, 0);
                }
            }
            return true;
        }
        /// <summary>
        /// Rewrites every occurrence of the text, including inside longer names. Returns 1 when the
        /// name was split and 0 for a single letter, which is how the caller knows a rescan can
        /// help.
        /// </summary>
        int Replace(ref string s, string vs)
        {
            int r = 0;
            int l = vs.Length;
            if (l > 1)
            {
                char[] c = vs.ToCharArray();
                string v = c[0].ToString();
                for (int i = 1; i < l; i++)
                {
                    v += "*" + c[i].ToString();
                }
                s = s.Replace(vs, v);
                r++;
            }
            return r;
        }
        /// <summary>
        /// Makes a product explicit where a bracketed operator touches the name, so "[c2]x" gives
        /// "[c2]*x" and "x[1,2]" gives "x*[1,2]".
        /// </summary>
        string replace(string s, string vs)
        {
            s = s.Replace("]" + vs, "]*" + vs);
            s = s.Replace(vs + "[", vs + "*[");
            return s;
        }
    }
}
