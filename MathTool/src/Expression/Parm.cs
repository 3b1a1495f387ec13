using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Expression
{
    public class Parm : Comm
    {
        DataLib.DB Data = new DataLib.DB();
        public Parm(DataLib.DB data)
        {
            Data = data;
        }

        public int this[string s]
        {
            get
            {
                int r = 0;
                Dictionary<int, string> p = parm(s);
                // Arguments are bound in order to "_parm0", "_parm1", ...; on success r equals the
                // argument count, so three arguments return 3.
                for (r = 0; r < p.Count; r++)
                    if (getparmvalue(p[r], "_parm" + r) < 0)
                    {
                        return -1;
                    }
                return r;
            }
        }

        public int this[string s, string[] parms]
        {
            get
            {
                int r = 0;
                Dictionary<int, string> p = parm(s);
                // The supplied names must match the parsed arguments one to one, otherwise nothing
                // is bound.
                if (parms.Length != p.Count) return -1;
                for (r = 0; r < p.Count; r++)
                    if (getparmvalue(p[r], parms[r]) < 0)
                    {
                        return -1;
                    }
                return r;
            }
        }

        int getparmvalue(string s, string var)
        {
            int r = -1;
            double v;
            double[] vs;
            double[,] vss;
            // An argument containing any operator, separator or bracket is treated as a nested
            // expression and evaluated with a fresh Operation that shares this Data, so its result
            // lands in the same variable store.
            if (s.IndexOfAny("+-*/\\^~|%:#$!=&@,;`()<>".ToCharArray()) >= 0)
            {
                Operation Op = new Operation();
                Op.DataTmp = Data;
                r = Op.Calculation(ref s);
                if (r >= 0)
                {
                    // The kind code returned by Value selects the slot that holds the result: 0
                    // scalar, 1 vector, 2 matrix; any other code leaves the variable unbound.
                    r = Op.Exp.Data.Value(Op.Exp.Data.Index, out v, out vs, out vss);
                    switch (r)
                    {
                        case 0: Data.Var.Value(var, v); break;
                        case 1: Data.Var.Value(var, vs); break;
                        case 2: Data.Var.Value(var, vss); break;
                    }
                }
            }
            else if (char.IsNumber(s, 0))
            {
                r = 0;
                Data.Var.Value(var, Convert.ToDouble(s));
            }
            else
            {
                // A plain name is copied from an existing variable; a negative code from the
                // lookup is passed back to the caller as failure.
                r = Data.Var.Value(s, out v, out vs, out vss);
                switch (r)
                {
                    case 0: Data.Var.Value(var, v); break;
                    case 1: Data.Var.Value(var, vs); break;
                    case 2: Data.Var.Value(var, vss); break;
                }
            }
            return r;
        }
    }
}
