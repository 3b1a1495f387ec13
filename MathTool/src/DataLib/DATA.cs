using System;
using System.Collections.Generic;
using System.Text;

namespace DataLib
{
    /// <summary>
    /// Integer-keyed operand store behind Calculation. Every operand of a formula is written into
    /// the formula text as its key, and each reduced operator is replaced by the key of its
    /// result. Keys start at 1: the operator levels take a result key only when it is above 0.
    /// The entry most recently created or written is the current result (Index).
    /// </summary>
    public class DATA
    {
        private Dictionary<int, object> values = new Dictionary<int, object>();
        private int next = 1;
        private int index = -1;
        private Matrix.Two two = new Matrix.Two();

        public int Index
        {
            get { return index; }
        }
        public void Clear()
        {
            values.Clear();
            next = 1;
            index = -1;
        }
        internal int Add(object v)
        {
            values.Add(next, v);
            index = next;
            return next++;
        }
        public int Value(double value)
        {
            return Add(value);
        }
        public int Value(double[] value)
        {
            return Add(value.Clone());
        }
        public int Value(double[,] value)
        {
            return Add(value.Clone());
        }
        /// <summary>
        /// Builds a sequence ("3,4,5") or a matrix ("3,4;5,6", short rows padded with 0) from a
        /// text whose tokens are keys of existing entries; a sequence entry among them is spliced
        /// in. Returns the new key, or -1 when the text holds anything else.
        /// </summary>
        public int Value(string s)
        {
            StringBuilder sb = new StringBuilder();
            int start = 0;
            for (int i = 0; i <= s.Length; i++)
            {
                if (i < s.Length && s[i] != ',' && s[i] != ';') continue;
                int key;
                object v;
                if (!int.TryParse(s.Substring(start, i - start), out key) || !values.TryGetValue(key, out v)) return -1;
                if (v is double) sb.Append(((double)v).ToString("R"));
                else if (v is double[]) sb.Append(string.Join(",", Array.ConvertAll((double[])v, d => d.ToString("R"))));
                else return -1;
                if (i < s.Length) sb.Append(s[i]);
                start = i + 1;
            }
            string t = sb.ToString();
            if (t.IndexOf(';') < 0) return Add(Array.ConvertAll(t.Split(','), Convert.ToDouble));
            return Add(two.ToArray(t));
        }
        /// <summary>
        /// Overwrites entry key, whatever kind it held, and returns key; -1 for a negative key.
        /// </summary>
        public int Value(int key, double value)
        {
            return Set(key, value);
        }
        public int Value(int key, double[] value)
        {
            return Set(key, value.Clone());
        }
        public int Value(int key, double[,] value)
        {
            return Set(key, value.Clone());
        }
        private int Set(int key, object v)
        {
            if (key < 0) return -1;
            values[key] = v;
            index = key;
            if (key >= next) next = key + 1;
            return key;
        }
        /// <summary>
        /// Reads entry key: 0 scalar, 1 sequence, 2 matrix, -1 when there is no such entry.
        /// </summary>
        public int Value(int key, out double scalar, out double[] vector, out double[,] matrix)
        {
            object v;
            values.TryGetValue(key, out v);
            return Kind(v, out scalar, out vector, out matrix);
        }
        /// <summary>
        /// Reads the current result as a scalar: 0 when it is one, 1 or 2 for a sequence or a
        /// matrix, -1 when there is none.
        /// </summary>
        public int Value(out double scalar)
        {
            double[] vector;
            double[,] matrix;
            return Value(index, out scalar, out vector, out matrix);
        }
        /// <summary>
        /// Copies the current result into the variables of target under name; the entry stays.
        /// Returns 0, or -1 when there is no current result.
        /// </summary>
        public int Copy(string name, DB target)
        {
            object v;
            if (!values.TryGetValue(index, out v)) return -1;
            if (v is double) target.Var.Value(name, (double)v);
            else if (v is double[]) target.Var.Value(name, (double[])v);
            else target.Var.Value(name, (double[,])v);
            return 0;
        }
        /// <summary>
        /// The current result as text, rounded to Digits places: "7", "1,2,3", or a matrix with its rows
        /// separated by ';' ("1,2;3,4").
        /// </summary>
        public override string ToString()
        {
            object v;
            if (!values.TryGetValue(index, out v)) return "";
            if (v is double) return Text((double)v);
            if (v is double[]) return string.Join(",", Array.ConvertAll((double[])v, Text));
            double[,] m = (double[,])v;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < m.GetLength(0); i++)
            {
                if (i > 0) sb.Append(';');
                for (int j = 0; j < m.GetLength(1); j++)
                {
                    if (j > 0) sb.Append(',');
                    sb.Append(Text(m[i, j]));
                }
            }
            return sb.ToString();
        }
        internal const int Digits = 6;
        private static string Text(double d)
        {
            return Math.Round(d, Digits).ToString();
        }
        internal static int Kind(object v, out double scalar, out double[] vector, out double[,] matrix)
        {
            scalar = 0;
            vector = null;
            matrix = null;
            if (v is double)
            {
                scalar = (double)v;
                return 0;
            }
            if (v is double[])
            {
                vector = (double[])((double[])v).Clone();
                return 1;
            }
            if (v is double[,])
            {
                matrix = (double[,])((double[,])v).Clone();
                return 2;
            }
            return -1;
        }
        internal static object Copy(object v)
        {
            return v is Array ? ((Array)v).Clone() : v;
        }
    }
}
