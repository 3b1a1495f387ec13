using System;

namespace Expression
{
    /// <summary>
    /// Front end of the calculator: the function table, the store of named values and the entry
    /// that evaluates a typed expression. Its store holds the constants, so what the calculator
    /// assigns is seen by every other store too.
    /// </summary>
    public class Calc : Comm
    {
        private DataLib.FUNC func = new DataLib.FUNC();
        private DataLib.DB data = DataLib.DB.Common;

        public DataLib.FUNC Func
        {
            get { return func; }
        }
        public DataLib.DB Data
        {
            get { return data; }
        }
        /// <summary>
        /// Evaluates s. Returns what Operation.Calculation returns; s then holds the value as text
        /// (&gt;=0), "name=value" after an assignment (-2), the solutions after an equation (-3, -4)
        /// or the error text. Lines that a user procedure printed come first.
        /// </summary>
        public int Calculation(ref string s)
        {
            Operation op = new Operation();
            op.Data = data;
            op.DataTmp = data;
            //** 连乘与 ++ 连加在内部写作 $ 与 `
            s = func.Replace(s.Trim().Replace("**", "$").Replace("++", "`"));
            int r;
            try
            {
                r = op.Calculation(ref s);
            }
            catch (Exception e)
            {
                //如 2x 这样无法识别的数字
                s = e.Message;
                return -1;
            }
            if (r >= 0)
            {
                s = op.Exp.Data.ToString();
            }
            else if (r == -2)
            {
                s = s + "=" + Text(s);
            }
            else if (r == -3 || r == -4)
            {
                int i = 0;
                string name = GetName(s, ref i);
                while (i > 0)
                {
                    s = s.Replace("{" + name + "}", Text(name));
                    i = 0;
                    name = GetName(s, ref i);
                }
                s = s.Trim();
            }
            if (r != -1 && op.Err.Length > 0) s = op.Err + "\r\n" + s;
            return r;
        }
        private string Text(string name)
        {
            DataLib.DATA d = new DataLib.DATA();
            data.Var.Copy(name, d);
            return d.ToString();
        }
    }
}
