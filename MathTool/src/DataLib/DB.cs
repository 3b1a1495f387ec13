using System;

namespace DataLib
{
    /// <summary>
    /// Named-value store of the expression engine: the variables of this store (Var) and the
    /// constants (Const). The constant table is one for the whole program, so a fresh store, such
    /// as the one the graph screen makes, sees the constants that MainClass.InitData loaded.
    /// </summary>
    public class DB
    {
        private static VARS consts = new VARS();
        private VARS var;

        public DB()
        {
            var = new VARS();
        }
        private DB(VARS var)
        {
            this.var = var;
        }
        /// <summary>
        /// The store whose variables are the constant table itself, so that what is assigned in
        /// it ("pi=3.14…" while the constants load) is seen by every store.
        /// </summary>
        public static DB Common
        {
            get { return new DB(consts); }
        }
        public VARS Var
        {
            get { return var; }
        }
        public VARS Const
        {
            get { return consts; }
        }
        /// <summary>
        /// Decimal places of printed results.
        /// </summary>
        public int Round
        {
            get { return DATA.Digits; }
        }
        /// <summary>
        /// A copy whose variables can be changed without touching this store; the constants stay
        /// shared.
        /// </summary>
        public DB Clone()
        {
            return new DB(var.Clone());
        }
        /// <summary>
        /// Looks a name up in the variables, then in the constants: 0 scalar, 1 sequence, 2 matrix,
        /// -1 when it is unknown.
        /// </summary>
        public int Value(string name, out double scalar, out double[] vector, out double[,] matrix)
        {
            int r = var.Value(name, out scalar, out vector, out matrix);
            if (r < 0) r = consts.Value(name, out scalar, out vector, out matrix);
            return r;
        }
        /// <summary>
        /// 0 when the name is known to the store, -1 otherwise.
        /// </summary>
        public int Check(string name)
        {
            return var.Contains(name) || consts.Contains(name) ? 0 : -1;
        }
    }
}
