using System;
using System.Collections.Generic;

namespace DataLib
{
    /// <summary>
    /// A table of named values. Each value is a scalar (double), a sequence (double[]) or a
    /// matrix (double[,]); arrays are copied on the way in and out, so the callers may change
    /// what they get without touching the table.
    /// </summary>
    public class VARS
    {
        private Dictionary<string, object> values = new Dictionary<string, object>();

        public int Count
        {
            get { return values.Count; }
        }
        public void Clear()
        {
            values.Clear();
        }
        public void Del(string name)
        {
            values.Remove(name);
        }
        /// <summary>
        /// Reads a value: 0 scalar, 1 sequence, 2 matrix, -1 when the name is missing.
        /// </summary>
        public int Value(string name, out double scalar, out double[] vector, out double[,] matrix)
        {
            object v;
            values.TryGetValue(name, out v);
            return DATA.Kind(v, out scalar, out vector, out matrix);
        }
        public void Value(string name, double value)
        {
            values[name] = value;
        }
        public void Value(string name, double[] value)
        {
            values[name] = value.Clone();
        }
        public void Value(string name, double[,] value)
        {
            values[name] = value.Clone();
        }
        /// <summary>
        /// Copies a value into another table under a new name.
        /// </summary>
        public void Copy(string name, VARS target, string newName)
        {
            object v;
            if (values.TryGetValue(name, out v)) target.values[newName] = DATA.Copy(v);
        }
        /// <summary>
        /// Copies a value into the operand store as a new entry; returns its key, or -1 when the
        /// name is missing.
        /// </summary>
        public int Copy(string name, DATA target)
        {
            object v;
            if (!values.TryGetValue(name, out v)) return -1;
            return target.Add(DATA.Copy(v));
        }
        /// <summary>
        /// An independent copy of the table.
        /// </summary>
        internal VARS Clone()
        {
            VARS c = new VARS();
            foreach (KeyValuePair<string, object> v in values) c.values.Add(v.Key, DATA.Copy(v.Value));
            return c;
        }
        internal bool Contains(string name)
        {
            return values.ContainsKey(name);
        }
    }
}
