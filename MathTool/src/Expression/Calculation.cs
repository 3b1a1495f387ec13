/*
 * Evaluates a formula whose operands are written as integer keys into a DATA store, rewriting the
 * text until one key is left. The indexer calls bracket, and the chain runs bracket, abs, power,
 * mul, addadd, add, join, array. Each level finds its leftmost operator and reads the keys beside
 * it with geta and getb. It then calls an operator method, which fetches the values by kind
 * through Data.Value and stores the result under a key. The level splices that key into the text
 * and recurses until its operators are gone, then hands the text to the next level. Bracketed
 * operators go through Matrixdo, numbered functions through FuncValue, and every failure path
 * writes its message to the shared static err.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using DataLib;
using Matrix;
namespace Expression
{
	/// <summary>
	/// Reduces a formula string in place, one operator level at a time. Every operand is held as an
	/// integer key into Data, and each reduced operator is replaced in the text by the key of its
	/// result. The levels run in the order brackets, absolute value and matrix operators, powers,
	/// multiplication, summation, addition, joining, and last sequence/matrix literals. That order
	/// is the operator precedence.
	/// </summary>
	public class Calculation
	{
		/// <summary>
		/// Static, so every Calculation instance shares the same last error message. It is written
		/// on failure and never cleared here.
		/// </summary>
		protected static string err;
		/// <summary>
		/// Holds every operand and result by integer key. The operator methods read values out of
		/// it by key and write results back through it, and the key text they return is what the
		/// formula string is rewritten with. It is public, so a caller can read the final result
		/// from the key that the indexer returns.
		/// </summary>
		public DATA Data=new DATA();
		
		/// <summary>
		/// One instance per Calculation, used by the operator methods and by Matrixdo for sequence
		/// and matrix work.
		/// </summary>
		Mat M = new Mat();
		/// <summary>
		/// Scratch operands shared by all the operator methods. Each call to Data.Value(key, out
		/// ...) overwrites them, so no value in them survives from one operator call to the next.
		/// </summary>
		private double a0, b0;
		private double[] a1, b1;
		private double[,] a2, b2;
		/// <summary>
		/// Handed to the nested Operation that ij builds, so index expressions can see the same
		/// temporary data.
		/// </summary>
		private DB datatmp=new DB();
		/// <summary>
		/// No set-up is done here. Data, M and datatmp get their starting values from their field
		/// initializers.
		/// </summary>
		public Calculation()//构造参数	
		{
		}
		/// <summary>
		/// Write-only. Whatever DB is set here is the one passed to each nested Operation that ij
		/// creates, so it must be set before evaluation if index expressions are to see it.
		/// </summary>
		public DB DataTmp
		{
			set
			{
				datatmp = value;
			}
		}
		/// <summary>
		/// Evaluates the formula s. Returns the key of the result in Data, or -1 when any level
		/// reports failure.
		/// </summary>
		public int this[string s]
		{
			// bracket receives s by reference and rewrites it level by level. After a successful
			// run s holds just the text of one key.
			get
			{
				if (this.bracket(ref s))
				{
					// Assumes the fully reduced text is a single integer. There is no catch here,
					// so leftover non-numeric text would throw from Convert.ToInt32.
					return Convert.ToInt32(s);
				}
				else
				{
					// -1 is never a valid key, so a caller can tell failure apart and read the
					// message through Err.
					return -1;
				}
			}
		}
		/// <summary>
		/// Applies the named function number fn to the data held under key fv.
		/// </summary>
		public int this[int fn, int fv]
		{
			get
			{
				return this.FuncValue(fn, fv);
			}
		}
		/// <summary>
		/// Returns the static message, which is shared across instances and never reset. It only
		/// describes the current formula when read right after a -1 result.
		/// </summary>
		public string Err()
		{

			return err;
		}
		/// <summary>
		/// Dispatch on function number. Data.Value reports the operand kind: 0 is a scalar, 1 a
		/// sequence, 2 a matrix. Most cases map the function over every element and store the
		/// result back under fv. Any exception is turned into the error text, and -1 is returned.
		/// </summary>
		protected int FuncValue(int fn, int fv)//高级数学函数
		{
			// a keeps -1 unless a case stores a result. A case that only sets err, or a function
			// number that matches no case, therefore returns -1.
			int a=-1;
			// The operand is read once, before the switch. Most cases overwrite a1 or a2 element
			// by element and then hand the same array back to Data under fv.
			int n = this.Data.Value(fv, out this.a0,out this.a1,out this.a2);
			// Holds the scalar result for the cases that produce a single number.
			double c = 0;
            try
            {
                // Each case returns the key from Data.Value after storing its result under fv, so
                // the function's result replaces its argument in place.
                switch (fn)
                {
                    case 1:
                        #region 把n!,别写成(n-1)！
                        // Falling product of max over min terms: max·(max-1)·…·(max-min+1). For
                        // (5,2) this gives 5·4 = 20. A sequence or matrix must supply the two
                        // numbers in its first two entries, or its first column for a matrix.
                        if (n == 0)
                        {
                            // With b0 set to a0, min and max are equal, so a scalar x yields
                            // x·(x-1)·…·1. For 5 the loop multiplies 5 by 4, 3, 2 and 1, giving
                            // 120.
                            this.b0 = a0;
                        }
                        else if (n == 1)
                        {
                            // A sequence needs at least two entries. Index 1 throws on a shorter
                            // array, and the catch below turns that into the error text.
                            this.a0 = this.a1[0];
                            this.b0 = this.a1[1];
                        }
                        else
                        {
                            // For a matrix, the first two rows of column 0 give the two numbers.
                            this.a0 = this.a2[0,0];
                            this.b0 = this.a2[1,0];
                        }
                        // Order does not matter. (2,5) and (5,2) both give 5·4 = 20.
                        double min = Math.Min(this.a0, this.b0);
                        double max = Math.Max(this.a0, this.b0);
                        c = min == 0 ? 1 : max;
                        // The loop runs min-1 times after starting at max, so exactly min factors
                        // are taken; min 0 takes none and gives 1.
                        for (int i = 1; i < min; i++)
                        {
                            c *= max - i;
                        }
                        // The product is written back under the argument's key.
                        a = this.Data.Value(fv, c);
                        #endregion
                        break;
                    case 2:
                        #region 求组合数
                        // Combination C(m,k). The larger of the two inputs is always taken as m,
                        // whatever order they were typed in.
                        double m = 0, k = 0;
                        // For a scalar, m and k stay 0, so the m == k test below also gives 1 and
                        // the scalar's own value is ignored.
                        if (n == 0)
                        {
                            c = 1;
                        }
                        else if (n == 1)
                        {
                            // The first two sequence entries give the pair, and the larger is m.
                            m = Math.Max(this.a1[0], this.a1[1]);
                            k = Math.Min(this.a1[0], this.a1[1]);
                        }
                        else
                        {
                            m = Math.Max(this.a2[0,0], this.a2[1,0]);
                            k = Math.Min(this.a2[0,0], this.a2[1,0]);
                        }
                        // C(m,m) and C(m,0) are both 1, so the product loop is skipped.
                        if (m == k || k == 0)
                        {
                            c = 1;
                        }
                        else
                        {
                            // Uses the symmetry C(m,k) = C(m,m-k) to shorten the loop. For example
                            // C(5,2): numer = 5·4 = 20, denom = 2·1 = 2, result 10.
                            if (k > m / 2) k = m - k;
                            // Both products already hold one factor, so the loop adds k-1 more to
                            // each.
                            double numer = m, denom = k;
                            for (int i = 1; i < k; i++)
                            {
                                numer *= m - i;
                                denom *= k - i;
                            }
                            // The division comes only after both products are complete, so
                            // intermediate values are the full falling products.
                            c = numer / denom;
                        }
                        // The combination count is stored under fv and replaces the argument.
                        a = this.Data.Value(fv, c);
                        #endregion
                        break;
                    case 3:
                        #region 求数列或者矩阵的个数
                        // Count of elements. A scalar counts as 1 and a matrix counts all rows
                        // times columns.
                        if (n == 0)
                        {
                            // 1d selects the double overload, so the count is stored as a scalar.
                            a = this.Data.Value(fv, 1d);
                        }
                        else if (n == 1)
                        {
                            // The sequence length is the element count.
                            a = this.Data.Value(fv, this.a1.Length);
                        }
                        else if (n == 2)
                        {
                            // Length on a two-dimensional array counts every element, so a 2×3
                            // matrix gives 6.
                            a = this.Data.Value(fv, this.a2.Length);
                        }else
                        {
                            // Reached only for a kind other than 0, 1 or 2. a stays -1.
                            err = "n()函数里的数据非法";
                        }
                        #endregion
                        break;
                    case 4:
                        #region 正切函数
                        // Case 4 and the cases after it apply one function element-wise. They use
                        // the same three-branch shape: scalar, sequence, then anything else
                        // treated as a matrix.
                        if (n == 0)
                        {
                            a = this.Data.Value(fv, Math.Tan(this.a0));
                        }
                        else if (n == 1)
                        {
                            // Each element is replaced in a1 itself, and the same array is stored
                            // back.
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Tan(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            // GetUpperBound is the last valid index, so the loops use <= to cover
                            // every row and column.
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Tan(this.a2[i , j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Base-10 logarithm, element-wise.
                    case 5:
                        #region 常用对数函数
                        if (n == 0)
                        {
                            // Math.Log10 returns NaN for negative input and negative infinity for
                            // 0. It does not throw, so such results are stored as they are.
                            a = this.Data.Value(fv, Math.Log10(this.a0));
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Log10(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Log10(this.a2[i , j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Natural logarithm, element-wise.
                    case 6:
                        #region 自然对数
                        if (n == 0)
                        {
                            // Math.Log gives negative infinity at 0 and NaN below it. Neither is
                            // reported as an error.
                            c = Math.Log(this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Log(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Log(this.a2[i , j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Sine, element-wise.
                    case 7:
                        #region  SIN函数
                        if (n == 0)
                        {
                            // a0 here is the same field as this.a0, filled by the read before the
                            // switch.
                            c = Math.Sin(a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Sin(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Sin(this.a2[i , j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Cosine, element-wise.
                    case 8:
                        #region  COS函数
                        if (n == 0)
                        {
                            c = Math.Cos(a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Cos(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Cos(this.a2[i , j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Tangent, element-wise, in the same form as case 4.
                    case 9:
                        #region  正切函数
                        if (n == 0)
                        {
                            c = Math.Tan(a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Tan(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = Math.Tan(this.a2[i, j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Cotangent as 1/tan, element-wise.
                    case 10:
                        #region 余切函数
                        if (n == 0)
                        {
                            // At x = 0, Math.Tan gives 0 and the quotient becomes positive
                            // infinity rather than an error.
                            c = 1 / Math.Tan(a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = 1 / Math.Tan(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = 1 / Math.Tan(this.a2[i , j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Secant as 1/cos, element-wise.
                    case 11:
                        #region 正割(sec)函数
                        if (n == 0)
                        {
                            // For x = 0, cos is 1 and the result is 1.
                            c = 1 / Math.Cos(a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = 1 / Math.Cos(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = 1 / Math.Cos(this.a2[i , j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Cosecant as 1/sin, element-wise.
                    case 12:
                        #region 余割(csc)函数
                        if (n == 0)
                        {
                            // At x = 0 the division gives infinity, which is stored as it is.
                            c = 1 / Math.Sin(a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = 1 / Math.Sin(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = 1 / Math.Sin(this.a2[i,j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Logarithm. A scalar gets the natural log, and a sequence or matrix supplies
                    // a base and a value.
                    case 13:
                        #region 对数函数
                        if (n == 0)
                        {
                            // A lone scalar uses base e.
                            c = Math.Log(this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            // Math.Log(value, base) takes the second entry as the value and the
                            // first as the base. {2, 8} gives log₂8 = 3.
                            c = Math.Log(this.a1[1], this.a1[0]);
                            a = this.Data.Value(fv, c);
                        }
                        else
                        {
                            // For a matrix, row 0 of column 0 is the base and row 1 of column 0 is
                            // the value, so only the first column is read.
                            c = Math.Log(this.a2[1,0], this.a2[0,0]);
                            a = this.Data.Value(fv, c);
                        }
                        #endregion
                        break;
                    // Floor, element-wise: -2.5 becomes -3 and 2.5 becomes 2.
                    case 14:
                        #region floor函数
                        if (n == 0)
                        {
                            // Math.Floor rounds toward negative infinity.
                            c = Math.Floor(this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Floor(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = Math.Floor(this.a2[i, j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Ceiling, element-wise: -2.5 becomes -2 and 2.5 becomes 3.
                    case 15:
                        #region Ceiling函数
                        if (n == 0)
                        {
                            c = Math.Ceiling(this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Ceiling(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = Math.Ceiling(this.a2[i, j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Sign, element-wise.
                    case 16:
                        #region Sign函数
                        if (n == 0)
                        {
                            // Math.Sign returns an int of -1, 0 or 1, which is widened to double.
                            // It throws for NaN, and the catch turns that into the error text.
                            c = Math.Sign(this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Sign(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = Math.Sign(this.a2[i, j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Random values scaled by powers of ten, element-wise.
                    case 17:
                        #region 随机函数
                        // Seeded from the clock's tick count cast to int. Each element becomes a
                        // rounded random number between 0 and 10^x, so an input of 2 gives a value
                        // from 0 to 100.
                        Random random = new Random((int)DateTime.Now.Ticks);
                        if (n == 0)
                        {
                            // NextDouble is below 1, so the product is below 10^x before rounding.
                            // Rounding can lift the top of the range to 10^x itself.
                            c = Math.Round(random.NextDouble() * (Math.Pow(10, this.a0)));
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                // One generator serves all elements, so each element takes the
                                // next draw from the same seed.
                                this.a1[i] = Math.Round(random.NextDouble() * (Math.Pow(10, this.a1[i])));
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Round(random.NextDouble() * (Math.Pow(10, this.a2[i , j])));
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Sum of all elements.
                    case 19:
                        #region  有序数列求和
                        if (n == 0)
                        {
                            // A scalar sums to itself and is stored back unchanged.
                            a = Data.Value(fv, this.a0);
                        }
                        else if (n == 1)
                        {
                            // The sum replaces the sequence under the same key, so the result
                            // becomes a scalar.
                            a = Data.Value(fv, M.Sum(a1));
                        }
                        else
                        {
                            a = Data.Value(fv, M.Sum(a2));
                        }
                        #endregion
                        break;
                    // Arithmetic mean.
                    case 20:
                        #region  有序数列求算数平均值
                        if (n == 0)
                        {
                            a = Data.Value(fv, this.a0);
                        }
                        else if (n == 1)
                        {
                            // Divides M.Sum by the element count. An empty sequence would give
                            // 0/0, which is NaN.
                            a = Data.Value(fv, M.Sum(a1) / a1.Length);
                        }
                        else
                        {
                            // a2.Length counts every matrix element, so the matrix is averaged as
                            // one flat list.
                            a = Data.Value(fv, M.Sum(a2) / a2.Length);
                        }
                        #endregion
                        break;
                    // Maximum element.
                    case 21:
                        #region max求有序数列的最大值
                        if (n == 0)
                        {
                            // A scalar is wrapped as a one-element sequence and a matrix is
                            // flattened by M.Sequence, so the sort below handles all kinds.
                            // Array.Sort reorders a1 in place.
                            this.a1 = new double[]{this.a0};
                        }
                        else if (n == 2)
                        {
                            // The matrix is turned into a sequence before sorting. For a sequence,
                            // a1 from the read before the switch is used as it is.
                            this.a1 = M.Sequence(a2);
                        }
                        // After an ascending sort the maximum sits at the last index.
                        Array.Sort(this.a1);
                        // Only the single largest value is stored, replacing the whole operand
                        // under fv.
                        a = Data.Value(fv, this.a1[this.a1.Length - 1]);
                        #endregion
                        break;
                    // Minimum element, found the same way as case 21 but read from index 0.
                    case 22:
                        #region min求有序数列的最小值
                        if (n == 0)
                        {
                            this.a1 = new double[] { this.a0 };
                        }
                        else if (n == 2)
                        {
                            this.a1 = M.Sequence(a2);
                        }
                        Array.Sort(this.a1);
                        // After an ascending sort the smallest value is first.
                        a = Data.Value(fv, this.a1[0]);
                        #endregion
                        break;
                    // Sample variance, computed inline.
                    case 23:
                        #region 求方差
                        if (n == 0)
                        {
                            this.a1 = new double[] { this.a0 };
                        }
                        else if (n == 2)//矩阵暂时被列入数列
                        {
                            this.a1 = M.Sequence(a2);
                        }
                        // Sample variance, dividing by n-1. For 2,4,6: the mean is 4, the squared
                        // deviations sum to 8, and 8/2 = 4. A single value gives 0/0.
                        this.a0 = M.Sum(this.a1) / this.a1.Length;
                        // b0 starts at 0 and collects the squared deviations.
                        this.b0 = 0;
                        // a0 now holds the mean, not the original scalar, while this loop runs.
                        foreach (double x in this.a1)
                        {
                            this.b0 += Math.Pow((x - a0), 2);
                        }
                        this.a0 = this.b0 / (this.a1.Length - 1);
                        a = Data.Value(fv, this.a0);
                        #endregion
                        break;
                    // Standard deviation, using the same steps as case 23 plus a square root.
                    case 24:
                        #region 方差恒等式求标准差
                        if (n == 0)
                        {
                            this.a1 = new double[] { this.a0 };
                        }
                        else if (n == 2)//矩阵暂时被列入数列
                        {
                            this.a1 = M.Sequence(a2);
                        }
                        this.a0 = M.Sum(this.a1) / this.a1.Length;
                        this.b0 = 0;
                        foreach (double x in this.a1)
                        {
                            this.b0 += Math.Pow((x - a0), 2);
                        }
                        this.a0 = this.b0 / (this.a1.Length - 1);
                        // Standard deviation as the square root of the sample variance above. For
                        // 2,4,6 this is 2.
                        this.b0 = Math.Pow(this.a0, 0.5);
                        // The square root is stored under fv in place of the operand.
                        a = Data.Value(fv, this.b0);
                        #endregion
                        break;
                    // Hyperbolic sine, element-wise.
                    case 25:
                        #region 双曲正弦函数
                        if (n == 0)
                        {
                            c = Math.Sinh(this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Sinh(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = Math.Sinh(this.a2[i, j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Hyperbolic cosine, element-wise.
                    case 26:
                        #region 双曲余弦Cosh
                        if (n == 0)
                        {
                            c = Math.Cosh(this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Cosh(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = Math.Cosh(this.a2[i, j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Hyperbolic tangent, element-wise.
                    case 27:
                        #region 双曲正切函数
                        if (n == 0)
                        {
                            c = Math.Tanh(this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Tanh(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = Math.Tanh(this.a2[i, j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Hyperbolic cotangent, element-wise.
                    case 28:
                        #region 双曲余切函数
                        if (n == 0)
                        {
                            // Hyperbolic cotangent written as (e^x+e^-x)/(e^x-e^-x).
                            c = (Math.Exp(this.a0) + Math.Exp(-this.a0)) / (Math.Exp(this.a0) - Math.Exp(-this.a0));
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = (Math.Exp(this.a1[i]) + Math.Exp(-this.a1[i])) / (Math.Exp(this.a1[i]) - Math.Exp(-this.a1[i]));
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = (Math.Exp(this.a2[i,j]) + Math.Exp(-this.a2[i,j])) / (Math.Exp(this.a2[i,j]) - Math.Exp(-this.a2[i,j]));
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Hyperbolic secant, element-wise.
                    case 29:
                        #region 双曲正割函数
                        if (n == 0)
                        {
                            // Hyperbolic secant 2/(e^x+e^-x). Case 30 is the cosecant
                            // 2/(e^x-e^-x).
                            c = 2 / (Math.Exp(this.a0) + Math.Exp(-this.a0));
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = 2 / (Math.Exp(this.a1[i]) + Math.Exp(-this.a1[i]));
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = 2 / (Math.Exp(this.a2[i, j]) + Math.Exp(-this.a2[i, j]));
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Hyperbolic cosecant, element-wise.
                    case 30:
                        #region 双曲余割函数
                        if (n == 0)
                        {
                            // At x = 0 the denominator is 0, so the result is infinity.
                            c = 2 / (Math.Exp(this.a0) - Math.Exp(-this.a0));
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = 2 / (Math.Exp(this.a1[i]) - Math.Exp(-this.a1[i]));
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = 2 / (Math.Exp(this.a2[i, j]) - Math.Exp(-this.a2[i, j]));
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Matrix inverse. Only kind 2 is accepted.
                    case 31:
                        #region 矩阵求逆
                        if (n == 2)
                        {
                            // GetUpperBound is the last index, so equal bounds mean a square
                            // matrix.
                            int n1 = this.a2.GetUpperBound(0);
                            int n2 = this.a2.GetUpperBound(1);
                            if (n1 == n2)
                            {
                                // Dinv reports success through its bool result and writes the
                                // inverse into the b2 field. Only on success is that inverse
                                // stored under fv.
                                if (M.Dinv(this.a2,out this.b2))
                                {
                                    a = this.Data.Value(fv, this.b2);
                                }
                                else
                                {
                                    // a stays -1, so the caller sees failure along with this
                                    // message.
                                    err = "矩阵求逆失败，原因未知！";
                                }
                            }
                            else
                            {
                                // The shape check runs before Dinv, so a non-square matrix never
                                // reaches it.
                                err = "只有矩阵的行数和列数相等时才能求逆";
                            }
                        }
                        else
                        {
                            // Scalars and sequences end here with -1.
                            err = "数据不能求逆,请对矩阵求逆";
                        }
                        #endregion
                        break;
                    // Arctangent, element-wise, giving values between -π/2 and π/2.
                    case 32:
                        #region 反正切
                        if (n == 0)
                        {
                            c = Math.Atan(this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Atan(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = Math.Atan(this.a2[i, j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Arcsine, element-wise.
                    case 33:
                        #region 反正弦
                        if (n == 0)
                        {
                            // Math.Asin returns NaN outside [-1, 1] rather than throwing.
                            c = Math.Asin(this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Asin(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = Math.Asin(this.a2[i, j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Arccosine, element-wise.
                    case 34:
                        #region 反余弦
                        if (n == 0)
                        {
                            // As with Asin, input outside [-1, 1] gives NaN.
                            c = Math.Acos(this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Acos(this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = Math.Acos(this.a2[i,j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // atan(1/x), element-wise.
                    case 35:
                        #region 反余切1、atan(1/x)
                        if (n == 0)
                        {
                            // At x = 0, 1/x is positive infinity and Math.Atan gives π/2. Negative
                            // x gives a negative angle.
                            c = Math.Atan(1 / this.a0);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Atan(1 / this.a1[i]);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Atan(1 / this.a2[i , j]);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // atan(1/x) shifted up by π/2, element-wise.
                    case 36:
                        #region 反余切2、atan(1/x)+PI/2=atan(1/x)+2atan(1)
                        if (n == 0)
                        {
                            // 2·atan(1) is π/2.
                            c = Math.Atan(1 / this.a0) + 2 * Math.Atan(1);
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Atan(1 / this.a1[i]) + 2 * Math.Atan(1);
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Atan(1 / this.a2[i , j]) + 2 * Math.Atan(1);
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // atan(x/√(x²-1)) plus sign(x-1)·π/2, element-wise.
                    case 37:
                        #region 反余割1、
                        if (n == 0)
                        {
                            // For x = 2: atan(2/√3) ≈ 0.857 and sign(1) = 1 adds π/2, giving about
                            // 2.428. For |x| < 1 the root is of a negative number, so the result
                            // is NaN.
                            c = Math.Atan(this.a0 / (Math.Sqrt(this.a0 * this.a0 - 1)))
                                + Math.Sign(this.a0-1) * (2 * Math.Atan(1));
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Atan(this.a1[i] / (Math.Sqrt(this.a1[i] * this.a1[i] - 1)))
                                    + Math.Sign(this.a1[i]-1) * (2 * Math.Atan(1));
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Atan(this.a2[i , j] / (Math.Sqrt(this.a2[i , j] * this.a2[i , j] - 1)))
                                        + Math.Sign(this.a2[i,j]-1) * (2 * Math.Atan(1));
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // The same arctangent term as case 37, shifted by (sign(x)-1)·π/2,
                    // element-wise.
                    case 38:
                        #region 反余割2、
                        if (n == 0)
                        {
                            // Positive x adds nothing and negative x subtracts π. For x = 2 the
                            // result is about 0.857.
                            c = Math.Atan(this.a0 / (Math.Sqrt(this.a0 * this.a0 - 1)))
                                + (Math.Sign(this.a0)-1) * (2 * Math.Atan(1));
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Atan(this.a1[i] / (Math.Sqrt(this.a1[i] * this.a1[i] - 1)))
                                    + (Math.Sign(this.a1[i])-1) * (2 * Math.Atan(1));
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i, j] = Math.Atan(this.a2[i, j] / (Math.Sqrt(this.a2[i, j] * this.a2[i,j] - 1)))
                                        + (Math.Sign(this.a2[i,j])-1) * (2 * Math.Atan(1));
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // ln(x+√(x²+1)), element-wise.
                    case 39:
                        #region 反双曲正弦
                        if (n == 0)
                        {
                            // Inverse hyperbolic sine as ln(x+√(x²+1)). Case 40 is the cosine form
                            // ln(x+√(x²-1)), which needs x ≥ 1 for a real result.
                            c = Math.Log(this.a0+Math.Sqrt(this.a0*this.a0+1));
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] =Math.Log(this.a1[i] + Math.Sqrt(this.a1[i] * this.a1[i] + 1));
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Log(this.a2[i , j] + Math.Sqrt(this.a2[i , j] * this.a2[i , j] + 1));
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // ln(x+√(x²-1)), element-wise.
                    case 40:
                        #region 反双曲余弦
                        if (n == 0)
                        {
                            // For x below 1 the square root is NaN, and so is the result.
                            c = Math.Log(this.a0 + Math.Sqrt(this.a0 * this.a0 - 1));
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Log(this.a1[i] + Math.Sqrt(this.a1[i] * this.a1[i] - 1));
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Log(this.a2[i , j] + Math.Sqrt(this.a2[i , j] * this.a2[i , j] - 1));
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // ½·ln((x+1)/(x-1)), element-wise.
                    case 41:
                        #region 反双曲余切
                        if (n == 0)
                        {
                            // ½·ln((x+1)/(x-1)), real only for |x| > 1.
                            c = Math.Log((this.a0 + 1) / (this.a0 - 1)) / 2;
                            a = this.Data.Value(fv, c);
                        }
                        else if (n == 1)
                        {
                            for (int i = 0; i < this.a1.Length; i++)
                            {
                                this.a1[i] = Math.Log((this.a1[i] + 1) / (this.a1[i] - 1)) / 2;
                            }
                            a = this.Data.Value(fv, this.a1);
                        }
                        else
                        {
                            for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                            {
                                for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                                {
                                    this.a2[i , j] = Math.Log((this.a2[i , j] + 1) / (this.a2[i , j] - 1)) / 2;
                                }
                            }
                            a = this.Data.Value(fv, this.a2);
                        }
                        #endregion
                        break;
                    // Builds a new sequence or matrix from one to three numbers.
                    case 42://M函数，类似于mathcad里面运算向量
                        #region 索引函数，Mathcad中的向量函数
                        if (n == 0)
                        {
                            // A scalar becomes a one-element list, so it takes the single-entry
                            // path below.
                            this.a1 = new double[] { this.a0 };
                        }
                        else if (n == 2)
                        {
                            this.a1 = M.Sequence(a2);
                        }
                        // The number of entries chooses the form. One entry n builds the sequence
                        // 1..n, so 4 gives 1,2,3,4. Two entries go to M.M(count, value), and three
                        // go to M.M(rows, cols, value). Convert.ToInt16 throws on values beyond
                        // ±32767; the catch turns that into the error text.
                        switch (this.a1.Length)
                        {
                            case 0:
                                // An empty operand produces no result, and a remains -1.
                                fv = -1;
                                break;
                            case 1:
                                // Convert.ToInt16 rounds a fractional count to the nearest
                                // integer. A negative count makes the array size invalid and
                                // throws, which ends in the catch.
                                double[] darr = new double[Convert.ToInt16(this.a1[0])];
                                for (int i = 1; i <= Convert.ToInt16(this.a1[0]); i++)
                                {
                                    // Positions are 0-based and values 1-based, so darr[i-1] = i.
                                    darr[i - 1] = i;
                                }
                                a = this.Data.Value(fv, darr);
                                break;
                            case 2:
                                // Two entries pass a count and a fill value to M.M.
                                a = this.Data.Value(fv, M.M(Convert.ToInt16(this.a1[0]), this.a1[1]));
                                break;
                            default:
                                // Three or more entries use only the first three: rows, columns
                                // and value.
                                a = this.Data.Value(fv, M.M(Convert.ToInt16(this.a1[0]), Convert.ToInt16(this.a1[1]), this.a1[2]));
                                break;
                        }
                        #endregion
                        break;
                   }
            }
            catch (Exception e)
            {
                // Every case runs inside this try, so a thrown exception becomes the error text
                // and a is returned as it stood.
                err = e.Message;
            }
			 // A key of 0 or above is success. -1 means err holds the reason.
			 return a;
		}
		/// <summary>
		/// Highest level. Each pass reduces one innermost bracket group, and then the whole string
		/// goes down through abs to the lower levels.
		/// </summary>
		protected bool bracket(ref string s)//处理s中的()
		{
			// The last '(' is the innermost open bracket, and the first ')' after it closes it.
			// Inner groups are therefore reduced before outer ones.
			int i = s.LastIndexOf('(');
			if (i < 0)
			{
				// With no '(' left, the remaining text is passed down the chain, and its result
				// decides success.
				return this.abs(ref s);
			}
			else
			{
				// IndexOf returns -1 when no ')' follows, which is the only way j can be below i.
				int j = s.IndexOf(')', i);
				if(j<i)
				{ 
					// No ')' after the last '(' means the brackets are unbalanced.
					err = "错误！缺少结束符 ） ";
					return false;
				}
				// The inner text excludes both brackets. For "2*(3+4)" it is "3+4".
				string si = s.Substring(i + 1, j - i - 1);
				// abs runs the inner text through every lower level, so on success si holds a
				// single key.
				if (this.abs(ref si))
				{
					// Replace swaps every occurrence of the same bracket text at once. Equal text
					// gives the same result, so this stays consistent. Recursion repeats until no
					// '(' is left.
					s = s.Replace(s.Substring(i, j - i + 1), si);
					// The outer text now has one group fewer, and this repeats until no '(' is
					// left.
					return this.bracket(ref s);
				}
				else
				{
					// On failure s is left holding the inner text only, and false is returned.
					s = si;
				}

				// Reached only when the inner reduction failed. The message is already in err.
				return false;
			}
		}
		/// <summary>
		/// Handles |x| absolute value and the [op] matrix operators. Only the first opener is
		/// handled per pass, and recursion repeats until none remain.
		/// </summary>
		protected bool abs(ref string s)//处理s中的绝对值符号
		{

			// Both openers share one scan, so whichever of '|' and '[' comes first in the text is
			// handled first.
			char[] achar = new char[] { '|', '[' };//现在不支持{}括号，这涉及到其多重性的问题
			// IndexOfAny returns the earliest opener of either kind.
			int i = s.IndexOfAny(achar);
			if (i < 0)
			{
				return this.power(ref s);
			}
			else
			{
				// sb collects the characters between the opener and its closer. Only the |…|
				// branch uses it.
				StringBuilder sb = new StringBuilder();
				int len = s.Length;
				// ci is the current opener kind. It can switch from '|' to '[' during the scan.
				char ci = s[i];
				char cj;
				int j = i + 1;
				// Scans to the matching closer. A later '[' restarts the scan from that point, so
				// the innermost bracket is reduced first.
				while (j < len)
				{
					cj = s[j];
					if (ci == '[')
					{
						if (cj == ']')
						{
							break;
						}
						else if (cj == '[')
						{
							// A nested '[' discards what was collected and moves the start, so the
							// scan ends at the innermost bracket.
							sb.Remove(0, sb.Length);
							i = j;
						}
					}
					else
					{
						if (cj == '|')
						{
							break;
						}
						else if (cj == '[')
						{
							sb.Remove(0, sb.Length);
							// A '[' inside a bar pair takes priority, so the bracket is reduced
							// before the bars.
							ci = '[';
							i = j;
						}
					}
					// The closer itself is never appended, because the break comes first.
					sb.Append(cj);
					j++;

				}
				// For a bracket, the scan's j is not used. The closer is searched again from the
				// final '['.
				if (ci == '[')
				{
					// The first ']' after the innermost '[' closes it.
					j = s.IndexOf(']', i);
					if (j < i)
					{
						err = "错误！缺少结束符 ] ";
						return false;
					}
					// sj starts as the full text and comes back from Matrixdo as just the piece to
					// replace.
					string sj = s;
					// Matrixdo rewrites sj to the exact operand-and-operator text that its result
					// replaces.
					int op = this.Matrixdo(i, j, ref sj);
					// A negative key from Matrixdo is a failure; its message is already in err.
					if (op < 0) return false;
					// Every occurrence of that piece is swapped for the result key.
					s = s.Replace(sj, op.ToString());
				}
				else
				{
					// The scan ran past the end without finding a second '|'.
					if (j >= len)
					{
						err = "错误！缺少结束符 | ";
						return false;
					}
					// The text between the bars, for example "3-7" in "|3-7|".
					string sj = sb.ToString();
					// The text between the bars is fully reduced first, so it becomes a single key
					// before Abs is applied.
					if (!this.power(ref sj)) return false;
					// After power the text is a single key.
					int op = Convert.ToInt32(sj);
					// Abs writes the absolute value under the same key and returns its key.
					op = this.Abs(op);
					// The bars and their content are replaced together. Substring(i, j-i+1) spans
					// both '|' characters.
					s = s.Replace(s.Substring(i, j - i + 1), op.ToString());
				}
				// Recursion handles the next '|' or '[' until none remain.
				return this.abs(ref s);
			}
		}
		/// <summary>
		/// The power level sits below brackets, absolute value and matrix operators, and above
		/// multiplication.
		/// </summary>
		protected bool power(ref string s)//处理s中的幂
		{
			// Power level: ^ is a power, ~ a root, ! a factorial and % a percent. The leftmost of
			// these is handled first, so they bind left to right among themselves.
			int i = s.IndexOfAny(new char[]{'^','~','!','%'});
			if (i < 0)
			{
				// With none of ^ ~ ! % left, the text passes to multiplication.
				return this.mul(ref s);
			}
			else
			{
				// sj is rebuilt from the keys and the operator character and marks the exact span
				// to replace.
				string sj = "";
				char ci = s[i];
				// geta and getb read the integer keys written just before and after the operator.
				// They return -1 when no key is there.
				int c = this.geta(i, s);
				int d = this.getb(i, s);
				int e = 0;
				// Each branch requires a key on the left. A missing right key selects the
				// one-operand form.
				switch (ci)
				{
					case '^':
						if (c >= 0 && d >= 0)
						{
							// Power stores the result under the left key c.
							e = this.Power(c, d);
							if (e > 0)
							{
								// For keys 3 and 4 this is "3^4". replace swaps exactly that span
								// for the result key.
								sj = c.ToString() + '^' + d.ToString();
							}
							else
							{
								return false;
							}
						}
						else if (c >= 0 && d < 0)
						{
							// With no right operand, x^ means x squared.
							e = this.Power(c);
							if (e > 0)
							{
								sj = c.ToString() + '^';
							}
							else
							{
								return false;
							}
						}
						else
						{
							// No left key means the operator has nothing to apply to.
							err = "在乘方 ^ 运算符附近有语法错误！";
							return false;
						}
						break;
					case '~':
						if (c >= 0 && d >= 0)
						{
							// Extract computes c to the power 1/d and stores it under c.
							e = this.Extract(c, d);
							if (e > 0)
							{
								sj = c.ToString() + '~' + d.ToString();
							}
							else
							{
								return false;
							}
						}
						else if (c >= 0 && d < 0)
						{
							// With no right operand, x~ means the square root of x.
							e = this.Extract(c);
							if (e > 0)
							{
								sj = c.ToString() + '~';
							}
							else
							{
								return false;
							}
						}
						else
						{
							err = "在开方 ^ 运算符附近有语法错误！";
							return false;
						}
						break;
					case '!':
						// a!b is the running product from a to b, and a! alone is the ordinary
						// factorial.
						if (c >= 0 && d >= 0)
						{
							// Running product from the left value to the right value, stored under
							// c.
							e = this.Factorial(c, d);
							if (e > 0)
							{
								sj = c.ToString() + '!' + d.ToString();
							}
							else
							{
								return false;
							}
						}
						else if (c >= 0 && d < 0)
						{
							e = this.Factorial(c);
							if (e > 0)
							{
								sj = c.ToString() + '!';
							}
							else
							{
								return false;
							}
						}
						else
						{
							err = "在阶乘 ! 运算符附近有语法错误！";
							return false;
						}
						break;
					case '%':
						// Percent takes only a left operand. Any key after '%' is left in the
						// text.
						if (c >= 0)
						{
							// Percent stores the value divided by 100 under c.
							e = this.Percent(c);
							if (e > 0)
							{
								sj = c.ToString() + '%';
							}
							else
							{
								return false;
							}
						}
						else
						{
							err = "在百分号 % 运算符附近有语法错误！";
							return false;
						}
						break;
				}
				// The operator text is rebuilt from the two keys so that exactly that pair is
				// replaced by the result key.
				s = this.replace(s, i, sj, e);
				return this.power(ref s);
			}
		}
		/// <summary>
		/// Multiplicative level. Reached only once no power-level operator is left.
		/// </summary>
		protected bool mul(ref string s)//处理s中的乘除
		{
			// '$' is a running product, '\\' integer division and ':' remainder. They share one
			// precedence level with * and /, and are taken left to right.
			char[] achar = new char[] { '*', '$','/', '\\',':' };
			int i = s.IndexOfAny(achar);
			if (i < 0)
			{
				// With no multiplicative operator left, the text moves on to the running-sum
				// level.
				return this.addadd(ref s);
			}
			else
			{
				// The leftmost operator of the five, so 6/3*2 reduces 6/3 first.
				char ci = s[i];
				int c = this.geta(i, s);
				int d = this.getb(i, s);
				string sj = "";
				int e = 0;
				switch (ci)
				{
					case '*':
						if (c >= 0 && d >= 0)
						{
							// Mul chooses element-wise, row-vector or true matrix product from the
							// operand kinds and shapes.
							e = this.Mul(c, d);
							if (e > 0)
							{
								sj = c.ToString() + '*' + d.ToString();
							}
							else
							{
								return false;
							}
						}
						else
						{
							err = "错误！在乘法运算符 * 附近有语法错误";
							return false;
						}
						break;
					case '/':
						if (c >= 0 && d >= 0)
						{
							// Division is element-wise for every kind pairing.
							e = this.Division(c, d);
							if (e > 0)
							{
								sj = c.ToString() + '/' + d.ToString();
							}
							else
							{
								return false;
							}
						}
						else
						{
							err = "错误！在除法 / 运算符附近有语法错误";
							return false;
						}
						break;
					case '\\':
						if (c >= 0 && d >= 0)
						{
							// Divide floors the quotient.
							e = this.Divide(c, d);
							if (e > 0)
							{
								sj = c.ToString() + '\\' + d.ToString();
							}
							else
							{
								return false;
							}
						}
						else
						{
							err = "错误！在整除运算符 * 附近有语法错误";
							return false;
						}
						break;
					case ':':
						if (c >= 0 && d >= 0)
						{
							// Mod uses the floating-point % operator.
							e = this.Mod(c, d);
							if (e > 0)
							{
								sj = c.ToString() + ':' + d.ToString();
							}
							else
							{
								return false;
							}
						}
						else
						{
							err = "错误！在求余数运算符 : 附近有语法错误";
							return false;
						}
						break;
					case '$':
						if (c >= 0 && d >= 0)
						{
							// '$' shares Factorial(a, b) with the two-operand '!', so 3$5 and 3!5
							// both give 60.
							e = this.Factorial(c, d);
							if (e > 0)
							{
								sj = c.ToString() + '$' + d.ToString();
							}
							else
							{
								return false;
							}
						}
						else
						{
							err = "错误！在连乘运算符 ** 附近有语法错误";
							return false;
						}
						break;
				}
				// The pair and operator become the single result key.
				s = this.replace(s, i, sj, e);
				// Repeats until no multiplicative operator remains.
				return this.mul(ref s);
			}

		}
		/// <summary>
		/// Running-sum level, between multiplication and addition.
		/// </summary>
		protected bool addadd(ref string s)//处理s中的连加
		{
			// '#' is a running sum. It sits below multiplication and above + and -.
			int i = s.IndexOf('#');
			if (i < 0)
			{
				// Without '#' the text passes to the addition level.
				return this.add(ref s);
			}
			else
			{
				// c is the key left of '#' and d the key right of it. Either may be -1.
				int c = this.geta(i, s);
				int d = this.getb(i, s);
				string sj = "";
				int e = -1;
				// With no right operand, a# sums from a down to 1. With both operands it sums from
				// a to b.
				if (c >= 0 && d < 0)
				{
					// One operand: the sum from the value down to 1.
					e = this.Summation(c);
					if (e > 0)
					{
						sj = c.ToString() + '#';
					}
					else
					{
						return false;
					}
				}
				else if (c >= 0 && d >= 0)
				{
					// Two operands: summation(a, b) over the range between the two values.
					e = this.Summation(c, d);
					if (e > 0)
					{
						sj = c.ToString() + '#' + d.ToString();
					}
					else
					{
						return false;
					}
				}
				else
				{
					err = "错误！在连加运算符 # 附近有语法错误";
					return false;
				}
				// The result key replaces the operand text at position i only.
				s = this.replace(s, i, sj, e);
				return this.addadd(ref s);
			}
		}
		/// <summary>
		/// Additive level. '+' and '-' also serve as unary signs when no key stands before them.
		/// </summary>
		protected bool add(ref string s)//处理s中的加减
		{
			// '`' is a two-operand range sum at the same level as + and -.
			char[] achar = new char[] { '+', '-','`'};
			// The leftmost match is taken, so 5-2+1 reduces 5-2 first and then adds 1.
			int i = s.IndexOfAny(achar);
			if (i < 0)
			{
				// With no additive operator left, the text goes on to joining.
				return this.join(ref s);
			}
			else
			{
				char ci = s[i];
				int c = this.geta(i, s);
				int d = this.getb(i, s);
				string sj = "";
				int e = -1;
				switch (ci)
				{
					case '+':
						if (c >= 0 && d >= 0)
						{
							e = this.Add(c, d);
							if (e > 0)
							{
								sj = c.ToString() + '+' + d.ToString();
							}
							else
							{
								return false;
							}
						}
						else if (c < 0 && d >= 0)
						{
							// Unary plus: the key is kept, and only the '+' is removed.
							e = d;
							// sj is "+d", which replace turns into just the key.
							sj = '+' + d.ToString();
						}
						else
						{
							err = "错误！在加法运算符 + 附近有语法错误";
							return false;
						}
						break;
					case '-':
						if (c >= 0 && d >= 0)
						{
							e = this.Minus(c, d);
							if (e > 0)
							{
								sj = c.ToString() + '-' + d.ToString();
							}
							else
							{
								return false;
							}
						}
						else if (c < 0 && d >= 0)
						{
							// Unary minus negates the value under d and keeps the same key.
							e = this.Minus(d);
							// The sign and its operand are replaced together by the negated
							// value's key.
							sj = '-' + d.ToString();
						}
						else
						{
							err = "错误！在减法运算符 - 附近有语法错误";
							return false;
						}
						break;
					case '`':
						if (c >= 0 && d >= 0)
						{
							// Uses the same Summation(a, b) as '#', at this lower precedence.
							e = this.Summation(c,d);
							if (e > 0)
							{
								sj = c.ToString() + '`' + d.ToString();
							}
							else
							{
								return false;
							}
						}
						else
						{
							err = "错误！在连加运算符 ++ 附近有语法错误";
							return false;
						}
						break;
				}
				// The rewritten text is reduced again from the left.
				s = this.replace(s, i, sj, e);
				return this.add(ref s);
			}

		}
		/// <summary>
		/// Puts key e in place of sj, the operand text of the operator at i, there only. Replace
		/// would also rewrite an equal text inside longer keys, such as the "-1" that starts "-10"
		/// or the "1*2" in "11*23".
		/// </summary>
		private string replace(string s, int i, string sj, int e)
		{
			// sj.IndexOf(s[i]) is the operator's offset within sj, so k is where sj starts in s.
			// For s="1+12^3", i=4 and sj="12^3": the offset is 2 and k is 2.
			int k = i - sj.IndexOf(s[i]);
			// The text before k and after the span is kept. In the example the result is "1+"
			// followed by the key e.
			return s.Substring(0, k) + e.ToString() + s.Substring(k + sj.Length);
		}
		/// <summary>
		/// Join level, below addition. Reached only after all arithmetic is done.
		/// </summary>
		protected bool join(ref string s)//处理s中的与
		{
			// Only the first '&' is taken each pass, so joins go left to right.
			int i = s.IndexOf('&');
			if (i < 0)
			{
				// Without '&' the text goes to the final literal level.
				return this.array(ref s);
			}
			else
			{
				// The first '&' is wrapped as "[&]" so the matrix join code can handle it. After
				// wrapping, the '[' sits at i and the ']' at i+2.
				s = s.Substring(0, i) + "[&]" + s.Substring(i + 1);
				// si starts as the full text and comes back from Matrixdo as the "c[&]d" piece.
				string si=s;
				int ci = this.Matrixdo(i, i + 2, ref si);
				if (ci < 0) return false;
				// Every occurrence of that piece becomes the joined key.
				s=s.Replace(si,ci.ToString());
				// Recursion joins the next '&'.
				return this.join(ref s);
			}
		}
		/// <summary>
		/// Last level. When the remaining text still holds ',' or ';', Data parses it as a sequence
		/// or matrix literal and the text is replaced by its key.
		/// </summary>
		protected bool array(ref string s)//处理s中的数列与矩阵
		{
			// Reached only after every operator level has run, so any ',' or ';' left marks a
			// literal list.
			int i = s.IndexOfAny(new char[] { ',', ';' });
			if (i < 0)
			{
				// No separators: the text is taken to be one key already.
				return true;
			}
			else
			{
				// The whole remaining text is given to Data to parse. A negative key means parsing
				// failed.
				int key = this.Data.Value(s);
				if (key >= 0)
				{
					// s becomes the new key's text, so the indexer's Convert.ToInt32 can read it.
					s = key.ToString();
					return true;
				}
				else
				{
					err = "错误!运算结果包含有非法字符，无法转化成数列或矩阵！";
					return false;
				}
			}
		}
		/// <summary>
		/// The result key comes from Data for key b, so |x| takes the place of x.
		/// </summary>
		protected int Abs(int b)	//绝对值
		{
			int c = -1;
			// Reads into the b fields, so the a fields are left alone here.
			int n2 = this.Data.Value(b, out this.b0,out this.b1,out this.b2);
			if (n2 == 0)
			{
				// A scalar is stored as its absolute value.
				c = this.Data.Value(b, Math.Abs(this.b0));
			}
			else if (n2 == 1)
			{
				// A sequence is passed to M.Abs and the result stored under b.
				c = this.Data.Value(b, M.Abs(this.b1));	
			}
			else if (n2 == 2)
			{
				// A square matrix goes to M.ABS and any other shape to M.Abs.
				if (this.b2.GetUpperBound(0) == this.b2.GetUpperBound(1)) c = this.Data.Value(b, M.ABS(this.b2));
				else	c = this.Data.Value(b, M.Abs(this.b2));	
			}
			else
			{
				// Kinds other than 0, 1 or 2 leave c at -1.
				err = "错误！在绝对值符号里没有发现操作数";
			}
			return c;
		}
		/// <summary>
		/// Element-wise addition for every kind pairing. A shape mismatch sets err and returns -1.
		/// </summary>
		protected int Add(int a, int b)	//加
		{
			int c = -1;
			// Both operand kinds are read, and every kind pairing has its own branch. Results are
			// written into the left operand's arrays and stored under the left key a.
			int n1 = Data.Value(a,out this.a0,out this.a1,out this.a2);
			int n2 = Data.Value(b,out this.b0,out this.b1,out this.b2);
			if (n1 == 0 && n2 == 0)
			{
				// Scalar plus scalar is stored under the left key.
				c = this.Data.Value(a, a0 + b0);
			}
			else if (n1 == 0 && n2 == 1)
			{
				// A scalar on the left is added to every element of the sequence.
				for (int i = 0; i < b1.Length; i++)
				{
					this.b1[i] = a0 + b1[i];
				}
				c = Data.Value(a, b1);
			}
			else if (n1 == 0 && n2 == 2)
			{
				for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
					{
						// The right operand's matrix is changed in place, but the result goes
						// under the left key a.
						this.b2[i, j] += a0;
					}
				}
				c = this.Data.Value(a, this.b2);
			}
			else if (n1 == 1 && n2 == 0)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] = b0 + this.a1[i];
				}
				c = this.Data.Value(a, this.a1);
			}
			else if (n1 == 1 && n2 == 1)
			{
				// Sequences must be the same length. There is no broadcasting between sequences.
				if (this.a1.Length == this.b1.Length)
				{
					for (int i = 0; i < this.a1.Length; i++)
					{
						this.a1[i] += this.b1[i];
					}
					c = this.Data.Value(a, this.a1);
				}
				else
				{
					// c stays -1, so the caller's e > 0 test fails and evaluation stops.
					err = "错误!两个数列中的元素个数不相等,不能进行加法 + 运算";
				}
			}
			else if (n1 == 1 && n2 == 2)
			{
				// A sequence combined with a matrix applies element j of the sequence to column j
				// of every row, so its length must equal the column count.
				if (this.a1.Length == this.b2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
						{
							this.b2[i, j] += this.a1[j];
						}
					}
					c = this.Data.Value(a, this.b2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行加法 + 运算";
				}
			}
			else if (n1 == 2 && n2 == 0)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						// Matrix plus scalar adds the scalar to every cell.
						this.a2[i, j] = this.a2[i , j] + b0;
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else if (n1 == 2 && n2 == 1)
			{
				// Matrix plus sequence adds element j of the sequence to every cell in column j.
				if (this.b1.Length == this.a2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i , j] = this.a2[i , j] + this.b1[j];
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行加法 + 运算";
				}
			}
			else if (n1 == 2 && n2 == 2)
			{
				// Two matrices must match in both dimensions.
				if (this.a2.GetUpperBound(0) == this.b2.GetUpperBound(0)
					&& this.a2.GetUpperBound(1) == this.b2.GetUpperBound(1))
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i, j] = this.a2[i, j] + this.b2[i, j];
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!两个矩阵不是同型矩阵(同型矩阵即行数和列数都相等),不能进行加法 + 运算";
				}
			}
			else
			{
				// Reached when either operand has a kind outside 0 to 2, such as a missing key.
				err = "错误！在加法运算符 + 附近没有发现操作数";
			}
			return c;
		}
		/// <summary>
		/// Unary negation. The result is stored under the operand's own key b.
		/// </summary>
		protected int Minus(int b)	//负数
		{
			int c = -1;
            // Unary minus is computed as 0 - x so it shares the element-wise form of subtraction.
            this.a0 = 0;	 //a0 为负号前的数
			int n2 = Data.Value(b, out this.b0, out this.b1, out this.b2);

			if (n2 == 0)
			{
				// 0 - x, so 5 becomes -5 and -5 becomes 5.
				c = this.Data.Value(b, this.a0 - this.b0);
			}
			else if (n2==1)
			{
				for (int i = 0; i < this.b1.Length; i++)
				{
					this.b1[i] = this.a0 - this.b1[i] ;
				}
				// Every element is negated.
				c = this.Data.Value(b, this.b1);
			}
			else if (n2 == 2)
			{
				for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
					{
						this.b2[i, j] = this.a0 - this.b2[i, j];
					}
				}
				c = this.Data.Value(b, this.b2);
			}
			else
			{
				err = "错误！在负号运算符 - 后面没有发现操作数";
			}
			return c;
		}
		/// <summary>
		/// Subtraction with the same kind pairings and shape rules as Add. The result is stored
		/// under the left key.
		/// </summary>
		protected int Minus(int a, int b)	//减
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			int n2 = Data.Value(b, out this.b0, out this.b1, out this.b2);
			if (n1 == 0 && n2 == 0)
			{
				c = this.Data.Value(a, this.a0 - this.b0);
			}
			else if (n1 == 0 && n2 == 1)
			{
				// A scalar minus a sequence gives a0 - b1[i] for each element, so order matters.
				for (int i = 0; i < this.b1.Length; i++)
				{
					this.b1[i] = this.a0 - this.b1[i];
				}
				c = this.Data.Value(a, this.b1);
			}
			else if (n1 == 0 && n2 == 2)
			{
				for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
					{
						this.b2[i, j] = this.a0 - this.b2[i, j];
					}
				}
				c = this.Data.Value(a, this.b2);
			}
			else if (n1 == 1 && n2 == 0)
			{
				// A sequence minus a scalar subtracts the scalar from each element.
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] = this.a1[i] - this.b0;
				}
				c = this.Data.Value(a, this.a1);
			}
			else if (n1 == 1 && n2 == 1)
			{
				if (this.a1.Length == this.b1.Length)
				{
					for (int i = 0; i < this.a1.Length; i++)
					{
						this.a1[i] = this.a1[i] - this.b1[i];
					}
					c = this.Data.Value(a, this.a1);
				}
				else
				{
					err = "错误!两个数列中的元素个数不相等,不能进行减法 - 运算";
				}
			}
			else if (n1 == 1 && n2 == 2)
			{
				if (this.a1.Length == this.b2.GetUpperBound(1) + 1)
				{
					// Element j of the sequence minus every cell of column j.
					for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
						{
							this.b2[i, j] = this.a1[j] - this.b2[i, j];
						}
					}
					c = this.Data.Value(a, this.b2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行减法 - 运算";
				}
			}
			else if (n1 == 2 && n2 == 0)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = this.a2[i , j] - b0;
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else if (n1 == 2 && n2 == 1)
			{
				if (this.b1.Length == this.a2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i , j] = this.a2[i , j] - this.b1[j];
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行减法 - 运算";
				}
			}
			else if (n1 == 2 && n2 == 2)
			{
				if (this.a2.GetUpperBound(0) == this.b2.GetUpperBound(0)
					&& this.a2.GetUpperBound(1) == this.b2.GetUpperBound(1))
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i, j] = this.a2[i, j]  - this.b2[i, j];
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!两个矩阵不是同型矩阵(同型矩阵即行数和列数都相等),不能进行减法 - 运算";
				}
			}
			else
			{
				err = "错误！在减法运算符 - 附近没有发现操作数";
			}
			return c;
		}
		/// <summary>
		/// Multiplication. Most pairings work element-wise, but a matrix with a matrix, or a
		/// sequence with a matrix, can take a true product.
		/// </summary>
		protected int Mul(int a, int b)	//乘
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			int n2 = Data.Value(b, out this.b0, out this.b1, out this.b2);
			// Scalars give a plain product stored under the left key.
			if (n1 == 0 && n2 == 0)
			{
				c = Data.Value(a, a0 * b0);
			}
			else if (n1 == 0 && n2 == 1)
			{
				// A scalar scales each element of the sequence.
				for (int i = 0; i < this.b1.Length; i++)
				{
					this.b1[i] *= this.a0;
				}
				c = Data.Value(a, this.b1);
			}
			else if (n1 == 0 && n2 == 2)
			{
				for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
					{
						b2[i, j] *= this.a0;
					}
				}
				c = this.Data.Value(a, this.b2);
			}
			else if (n1 == 1 && n2 == 0)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] *= this.b0;
				}
				c = this.Data.Value(a, this.a1);
			}
			else if (n1 == 1 && n2 == 1)
			{
				// Two sequences of equal length multiply element by element. No dot product is
				// formed.
				if (this.a1.Length == this.b1.Length)
				{
					for (int i = 0; i < this.a1.Length; i++)
					{
						this.a1[i] *= this.b1[i];
					}
					c = this.Data.Value(a, this.a1);
				}
				else
				{
					err = "错误!两个数列中的元素个数不相等,不能进行乘法 * 运算";
				}
			}
			else if (n1 == 1 && n2 == 2)
			{
                // Sequence times matrix. When the length equals the row count, this is the row
                // vector times the matrix, giving one value per column. For [1,2]·[[1,2],[3,4]]
                // that is [1·1+2·3, 1·2+2·4] = [7,10]. Otherwise, when the length equals the
                // column count, each column is scaled by its entry.
                if (this.b2.GetUpperBound(0) + 1 == this.a1.Length)
                {
                    // b1 is replaced by a new array with one entry per matrix column.
                    this.b1 = new double[this.b2.GetUpperBound(1) + 1];
                    double sb2;
                    for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
                    {
                        // sb2 restarts at 0 for each column.
                        sb2 = 0;
                        for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
                        {
                            sb2 += this.b2[i, j] * this.a1[i];
                        }
                        this.b1[j] = sb2;
                    }
                    c = this.Data.Value(a, this.b1);
                }
                else if (this.b2.GetUpperBound(1) + 1 == this.a1.Length)
                {
                    for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
                    {
                        for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
                        {
                            this.b2[i, j] *= this.a1[j];
                        }
                    }
                    c = this.Data.Value(a, this.b2);
                }
                else
                {
                    err = "错误!数列元素个数与矩阵的行数和列数都不相等,不能进行乘法 * 运算";
                }
			}
			else if (n1 == 2 && n2 == 0)
			{
				// Matrix times scalar scales every cell.
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] *= this.b0;
					}
				}
				c = this.Data.Value(a, this.a2);
			}
            else if (n1 == 2 && n2 == 1)
            {
                // Matrix times sequence follows the same rule as sequence times matrix: a weighted
                // sum down each column when the length matches the rows, otherwise column scaling.
                if (this.a2.GetUpperBound(0) + 1 == this.b1.Length)
                {
                    // a1 gets a new array with one weighted column sum per matrix column.
                    this.a1 = new double[this.a2.GetUpperBound(1) + 1];
                    double sa2;
                    for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                    {
                        sa2 = 0;
                        for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                        {
                            sa2 += this.a2[i, j] * this.b1[i];
                        }
                        this.a1[j] = sa2;
                    }
                    c = this.Data.Value(a, this.a1);

                }
                else if (this.a2.GetUpperBound(1) + 1 == this.b1.Length)
                {
                    for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
                    {
                        for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
                        {
                            this.a2[i, j] *= this.b1[j];
                        }
                    }
                    c = this.Data.Value(a, this.a2);
                }
                else
                {
                    err = "错误!矩阵的列数与数列元素个数不相等,不能进行乘法 * 运算";
                }
            }
            else if (n1 == 2 && n2 == 2)//矩阵相乘与mathcad的有区别
            {
                // Upper bounds, one less than the row and column counts.
                int n21 = this.a2.GetUpperBound(0);
                int n22 = this.a2.GetUpperBound(1);
                int n23 = this.b2.GetUpperBound(0);
                int n24 = this.b2.GetUpperBound(1);
                // True matrix product when the columns of the first equal the rows of the second.
                // Otherwise same-shaped matrices are multiplied element by element. The shapes are
                // tested in that order, so square matrices of equal size always get the true
                // product.
                if (n22 == n23)
                {
                    double m2;
                    // The product gets a new rows-of-first by columns-of-second array. The inputs
                    // are not overwritten while they are still being read. For 2×3 times 3×2 the
                    // result is 2×2.
                    double[,] ma = new double[n21 + 1, n24 + 1];
                    for (int i = 0; i <= n21; i++)
                    {
                        for (int j = 0; j <= n24; j++)
                        {
                            m2 = 0;
                            for (int k1 = 0; k1 <= n22; k1++)
                            {
                                m2 += this.a2[i, k1] * this.b2[k1, j];
                            }
                            ma[i, j] = m2;
                        }
                    }
                    c = this.Data.Value(a, ma);
                }
                else if (n21 == n23 && n22 == n24)
                {
                    // Element-wise for equal shapes that failed the inner-dimension test.
                    for (int i = 0; i <= n21; i++)
                    {
                        for (int j = 0; j <= n24; j++)
                        {
                            this.a2[i, j] *= this.b2[i, j];
                        }
                    }
                    c = this.Data.Value(a, this.a2);
                }
                else
                {
                    err = "错误!第一个矩阵的列数与第二个矩阵的行数不相等,且两个矩阵也不是同型矩阵(同型矩阵即行数和列数都相等),不能进行乘法 * 运算";
                }
			}
			else
			{
				// Reached when either operand kind is outside 0 to 2.
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}
		/// <summary>
		/// Division, always element-wise, with the same shape rules as Add.
		/// </summary>
		protected int Division(int a, int b)	//除
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			int n2 = Data.Value(b, out this.b0, out this.b1, out this.b2);
			if (n1 == 0 && n2 == 0)
			{
				// Plain floating-point division, so a zero divisor yields infinity or NaN rather
				// than an error.
				c = Data.Value(a, this.a0 / this.b0);
			}
			else if (n1 == 0 && n2 == 1)
			{
				// A scalar divided by each element: a0 / b1[i].
				for (int i = 0; i < this.b1.Length; i++)
				{
					this.b1[i] = this.a0 / this.b1[i];
				}
				c = Data.Value(a, this.b1);
			}
			else if (n1 == 0 && n2 == 2)
			{
				for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
					{
						this.b2[i, j] = this.a0 / this.b2[i, j];
					}
				}
				c = this.Data.Value(a, this.b2);
			}
			else if (n1 == 1 && n2 == 0)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] = this.a1[i] / this.b0;
				}
				c = this.Data.Value(a, this.a1);
			}
			else if (n1 == 1 && n2 == 1)
			{
				if (this.a1.Length == this.b1.Length)
				{
					for (int i = 0; i < this.a1.Length; i++)
					{
						this.a1[i] /= this.b1[i];
					}
					c = this.Data.Value(a, this.a1);
				}
				else
				{
					err = "错误!两个数列中的元素个数不相等,不能进行除法 / 运算";
				}
			}
			else if (n1 == 1 && n2 == 2)
			{
				if (this.a1.Length == this.b2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
						{
							this.b2[i, j] = this.a1[j] / this.b2[i, j];
						}
					}
					c = this.Data.Value(a, this.b2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行除法 / 运算";
				}
			}
			else if (n1 == 2 && n2 == 0)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = this.a2[i, j] / this.b0;
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else if (n1 == 2 && n2 == 1)
			{
				if (this.b1.Length == this.a2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i, j] = this.a2[i, j] / this.b1[j];
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行除法 / 运算";
				}
			}
			else if (n1 == 2 && n2 == 2)
			{
				int n21 = this.a2.GetUpperBound(0);
				int n22 = this.a2.GetUpperBound(1);
				int n23 = this.b2.GetUpperBound(0);
				int n24 = this.b2.GetUpperBound(1);

				// Matrix division requires equal shapes. No inverse is involved.
				if (n21 == n23 && n22 == n24)
				{
					for (int i = 0; i <= n21; i++)
					{
						for (int j = 0; j <= n24; j++)
						{
							this.a2[i, j] = this.a2[i, j] / this.b2[i, j];
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!两个矩阵不是同型矩阵(同型矩阵即行数和列数都相等),不能进行除法 / 运算";
				}
			}
			else
			{
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}
		/// <summary>
		/// Element-wise power with the same kind pairings as Add.
		/// </summary>
		protected int Power(int a, int b)	//乘方
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			int n2 = Data.Value(b, out this.b0, out this.b1, out this.b2);
			if (n1 == 0 && n2 == 0)
			{
				// Math.Pow(2, 10) gives 1024. A negative base with a fractional exponent gives
				// NaN.
				c = Data.Value(a, Math.Pow(this.a0, this.b0));
			}
			else if (n1 == 0 && n2 == 1)
			{
				for (int i = 0; i < this.b1.Length; i++)
				{
					this.b1[i] = Math.Pow(a0, this.b1[i]);
				}
				c = Data.Value(a, this.b1);
			}
			else if (n1 == 0 && n2 == 2)
			{
				for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
					{
						this.b2[i, j] = Math.Pow(this.a0, b2[i, j]);
					}
				}
				c = this.Data.Value(a, this.b2);
			}
			else if (n1 == 1 && n2 == 0)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] = Math.Pow(this.a1[i], this.b0);
				}
				c = this.Data.Value(a, this.a1);
			}
			else if (n1 == 1 && n2 == 1)
			{
				if (this.a1.Length == this.b1.Length)
				{
					for (int i = 0; i < this.a1.Length; i++)
					{
						this.a1[i] = Math.Pow(this.a1[i], this.b1[i]);
					}
					c = this.Data.Value(a, this.a1);
				}
				else
				{
					err = "错误!两个数列中的元素个数不相等,不能进行乘方 ^ 运算";
				}
			}
			else if (n1 == 1 && n2 == 2)
			{
				// Element j of the sequence raised to each cell of column j.
				if (this.a1.Length == this.b2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
						{
							this.b2[i, j] = Math.Pow(this.a1[j], this.b2[i, j]);
						}
					}
					c = this.Data.Value(a, this.b2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行乘方 ^ 运算";
				}
			}
			else if (n1 == 2 && n2 == 0)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = Math.Pow(this.a2[i, j],this.b0);
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else if (n1 == 2 && n2 == 1)
			{
				if (this.b1.Length == this.a2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i, j] = Math.Pow(this.a2[i, j], this.b1[j]);
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行乘方 ^ 运算";
				}
			}
			else if (n1 == 2 && n2 == 2)
			{
				int n21 = this.a2.GetUpperBound(0);
				int n22 = this.a2.GetUpperBound(1);
				int n23 = this.b2.GetUpperBound(0);
				int n24 = this.b2.GetUpperBound(1);
				if (n21 == n23 && n22 == n24)
				{
					for (int i = 0; i <= n21; i++)
					{
						for (int j = 0; j <= n24; j++)
						{
							this.a2[i, j] = Math.Pow(this.a2[i, j], this.b2[i, j]);
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!两个矩阵不是同型矩阵(同型矩阵即行数和列数都相等),不能进行乘方 ^ 运算";
				}
			}
			else
			{
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}

		/// <summary>
		/// One-operand power, used by x^ with nothing after the caret.
		/// </summary>
		protected int Power(int a)	//乘方
		{
			int c = -1;
			// One-operand power is fixed at exponent 2.
			this.b0 = 2;
			// Only the left operand is read. The b0 set above is the fixed exponent.
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			if (n1 == 0)
			{
				c = this.Data.Value(a, Math.Pow(this.a0, this.b0));
			}
			else if (n1 == 1)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] = Math.Pow(this.a1[i],this.b0);
				}
				c = this.Data.Value(a, this.a1);
			}
			else if (n1 == 2)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = Math.Pow(this.a2[i , j], this.b0);
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else
			{
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}
		/// <summary>
		/// Root of a given degree for every kind pairing.
		/// </summary>
		protected int Extract(int a, int b)	//开方
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			int n2 = Data.Value(b, out this.b0, out this.b1, out this.b2);
			if (n1 == 0 && n2 == 0)
			{
				// The root is computed as a^(1/b), so 8~3 = 2. A negative base with a fractional
				// exponent gives NaN.
				c = this.Data.Value(a, Math.Pow(this.a0, 1 / this.b0));
			}
			else if (n1 == 0 && n2 == 1)
			{
				for (int i = 0; i < this.b1.Length; i++)
				{
					// The scalar base takes each element as the degree.
					this.b1[i] = Math.Pow(this.a0, 1 / this.b1[i]);
				}
				c = this.Data.Value(a, this.b1);
			}
			else if (n1 == 0 && n2 == 2)
			{
				for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= b2.GetUpperBound(1); j++)
					{
						this.b2[i, j] = Math.Pow(a0, 1 / this.b2[i, j]);
					}
				}
				c = this.Data.Value(a, this.b2);
			}
			else if (n1 == 1 && n2 == 0)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] = Math.Pow(this.a1[i], 1 / this.b0);
				}
				c = this.Data.Value(a, this.a1);
			}
			else if (n1 == 1 && n2 == 1)
			{
				if (this.a1.Length == this.b1.Length)
				{
					for (int i = 0; i < this.a1.Length; i++)
					{
						this.a1[i] = Math.Pow(this.a1[i], 1 / this.b1[i]);
					}
					c = this.Data.Value(a, this.a1);
				}
				else
				{
					err = "错误!两个数列中的元素个数不相等,不能进行开方 ~ 运算";
				}
			}
			else if (n1 == 1 && n2 == 2)
			{
				if (this.a1.Length == this.b2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
						{
							this.b2[i, j] = Math.Pow(this.a1[j], 1 / this.b2[i, j]);
						}
					}
					c = this.Data.Value(a, this.b2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行开方 ~ 运算";
				}
			}
			else if (n1 == 2 && n2 == 0)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = Math.Pow(this.a2[i, j], 1 / this.b0);
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else if (n1 == 2 && n2 == 1)
			{
				if (this.b1.Length == this.a2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i, j] = Math.Pow(this.a2[i, j], 1 / this.b1[j]);
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行开方 ~ 运算";
				}
			}
			else if (n1 == 2 && n2 == 2)
			{
				int n21 = this.a2.GetUpperBound(0);
				int n22 = this.a2.GetUpperBound(1);
				int n23 = this.b2.GetUpperBound(0);
				int n24 = this.b2.GetUpperBound(1);
				if (n21 == n23 && n22 == n24)
				{
					for (int i = 0; i <= n21; i++)
					{
						for (int j = 0; j <= n24; j++)
						{
							this.a2[i, j] = Math.Pow(this.a2[i, j], 1 / this.b2[i, j]);
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!两个矩阵不是同型矩阵(同型矩阵即行数和列数都相等),不能进行开方 ~ 运算";
				}
			}
			else
			{
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}
		/// <summary>
		/// Square root, used by x~ with nothing after the tilde.
		/// </summary>
		protected int Extract(int a)	//开平方
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			// Exponent ½. Negative values give NaN.
			this.b0 = 0.5;
			if (n1 == 0)
			{
				c = this.Data.Value(a, Math.Pow(this.a0, this.b0));
			}
			else if (n1 == 1)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] = Math.Pow(this.a1[i], this.b0);
				}
				c = this.Data.Value(a, this.a1);
			}
			else if (n1 == 2)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = Math.Pow(this.a2[i, j], this.b0);
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else
			{
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}
		/// <summary>
		/// Percent, dividing every element by 100.
		/// </summary>
		protected int Percent(int a)	//百分号
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			// Percent divides by 100, so 50% becomes 0.5.
			this.b0 = 100;
			if (n1 == 0)
			{
				c = Data.Value(a, this.a0 / this.b0);
			}
			else if (n1 == 1)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] = this.a1[i] / this.b0;
				}
				c = Data.Value(a, this.a1);
			}
			else if (n1 == 2)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = this.a2[i, j] / this.b0;
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else
			{
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}
		/// <summary>
		/// Remainder for every kind pairing.
		/// </summary>
		protected int Mod(int a, int b)	//取余
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			int n2 = Data.Value(b, out this.b0, out this.b1, out this.b2);
			if (n1 == 0 && n2 == 0)
			{
				// The floating-point remainder keeps the sign of the dividend: -7:3 = -1.
				c = Data.Value(a, this.a0 % this.b0);
			}
			else if (n1 == 0 && n2 == 1)
			{
				for (int i = 0; i < this.b1.Length; i++)
				{
					this.b1[i] = this.a0 % this.b1[i];
				}
				c = this.Data.Value(a, this.b1);
			}
			else if (n1 == 0 && n2 == 2)
			{
				for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
					{
						this.b2[i, j] = this.a0 % this.b2[i, j];
					}
				}
				c = this.Data.Value(a, this.b2);
			}
			else if (n1 == 1 && n2 == 0)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					// Each element's remainder by the scalar. A zero divisor gives NaN.
					this.a1[i] = this.a1[i] % this.b0;
				}
				c = this.Data.Value(a, this.a1);
			}
			else if (n1 == 1 && n2 == 1)
			{
				if (this.a1.Length == this.b1.Length)
				{
					for (int i = 0; i < this.a1.Length; i++)
					{
						this.a1[i] = this.a1[i] % this.b1[i];
					}
					c = Data.Value(a, this.a1);
				}
				else
				{
					err = "错误!两个数列中的元素个数不相等,不能进行求余数 : 运算";
				}
			}
			else if (n1 == 1 && n2 == 2)
			{
				if (this.a1.Length == this.b2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
						{
							this.b2[i, j] = this.a1[j] % this.b2[i, j];
						}
					}
					c = this.Data.Value(a, this.b2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行求余数 : 运算";
				}
			}
			else if (n1 == 2 && n2 == 0)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = this.a2[i, j] % this.b0;
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else if (n1 == 2 && n2 == 1)
			{
				if (this.b1.Length == this.a2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i, j] = this.a2[i , j] % this.b1[j];
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行求余数 : 运算";
				}
			}
			else if (n1 == 2 && n2 == 2)
			{
				int n21 = this.a2.GetUpperBound(0);
				int n22 = this.a2.GetUpperBound(1);
				int n23 = this.b2.GetUpperBound(0);
				int n24 = this.b2.GetUpperBound(1);
				if (n21 == n23 && n22 == n24)
				{
					for (int i = 0; i <= n21; i++)
					{
						for (int j = 0; j <= n24; j++)
						{
							this.a2[i, j] = this.a2[i , j] % this.b2[i , j];
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!两个矩阵不是同型矩阵(同型矩阵即行数和列数都相等),不能进行求余数 : 运算";
				}
			}
			else
			{
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}
		/// <summary>
		/// Floored division, element-wise.
		/// </summary>
		protected int Divide(int a, int b)	//整除
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			int n2 = Data.Value(b, out this.b0, out this.b1, out this.b2);
			if (n1 == 0 && n2 == 0)
			{
				// Integer division floors, so -7\2 = -4, not -3.
				c = Data.Value(a, Math.Floor(this.a0 / this.b0));
			}
			else if (n1 == 0 && n2 == 1)
			{
				for (int i = 0; i < this.b1.Length; i++)
				{
					this.b1[i] = Math.Floor(this.a0 / this.b1[i]);
				}
				c = Data.Value(a, this.b1);
			}
			else if (n1 == 0 && n2 == 2)
			{
				for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
					{
						this.b2[i, j] = Math.Floor(this.a0 / this.b2[i, j]);
					}
				}
				c = this.Data.Value(a, this.b2);
			}
			else if (n1 == 1 && n2 == 0)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					// Floor of each quotient: 7\2 gives 3.
					this.a1[i] = Math.Floor(this.a1[i] / this.b0);
				}
				c = this.Data.Value(a, this.a1);
			}
			else if (n1 == 1 && n2 == 1)
			{
				if (this.a1.Length == this.b1.Length)
				{
					for (int i = 0; i < this.a1.Length; i++)
					{
						this.a1[i] = Math.Floor(this.a1[i] / this.b1[i]);
					}
					c = this.Data.Value(a, this.a1);
				}
				else
				{
					err = "错误!两个数列中的元素个数不相等,不能进行整除 \\ 运算";
				}
			}
			else if (n1 == 1 && n2 == 2)
			{
				if (this.a1.Length == this.b2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
						{
							this.b2[i, j] = Math.Floor(this.a1[j] / this.b2[i, j]);
						}
					}
					c = this.Data.Value(a, this.b2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行整除 \\ 运算";
				}
			}
			else if (n1 == 2 && n2 == 0)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = Math.Floor(this.a2[i, j] / this.b0);
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else if (n1 == 2 && n2 == 1)
			{
				if (this.b1.Length == this.a2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i, j] = Math.Floor(this.a2[i, j] / this.b1[j]);
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行整除 \\ 运算";
				}
			}
			else if (n1 == 2 && n2 == 2)
			{
				int n21 = this.a2.GetUpperBound(0);
				int n22 = this.a2.GetUpperBound(1);
				int n23 = this.b2.GetUpperBound(0);
				int n24 = this.b2.GetUpperBound(1);
				if (n21 == n23 && n22 == n24)
				{
					for (int i = 0; i <= n21; i++)
					{
						for (int j = 0; j <= n24; j++)
						{
							this.a2[i, j] = Math.Floor(this.a2[i, j] / this.b2[i, j]);
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!两个矩阵不是同型矩阵(同型矩阵即行数和列数都相等),不能进行整除 \\ 运算";
				}
			}
			else
			{
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}
		/// <summary>
		/// Running product between each pair of values, element-wise, using factorial(a, b).
		/// </summary>
		protected int Factorial(int a, int b)	//阶乘
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			int n2 = Data.Value(b, out this.b0, out this.b1, out this.b2);
			if (n1 == 0 && n2 == 0)
			{
				// For 3 and 5, factorial gives 3·4·5 = 60.
				c = Data.Value(a, factorial(this.a0, this.b0));
			}
			else if (n1 == 0 && n2 == 1)
			{
				// The scalar start is paired with each element as the end.
				for (int i = 0; i < this.b1.Length; i++)
				{
					this.b1[i] = this.factorial(this.a0, this.b1[i]);
				}
				c = Data.Value(a, this.b1);
			}
			else if (n1 == 0 && n2 == 2)
			{
				for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
					{
						this.b2[i, j] = this.factorial(this.a0, this.b2[i, j]);
					}
				}
				c = this.Data.Value(a, this.b2);
			}
			else if (n1 == 1 && n2 == 0)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] = this.factorial(this.a1[i], this.b0);
				}
				c = this.Data.Value(a, this.a1);
			}
			else if (n1 == 1 && n2 == 1)
			{
				if (this.a1.Length == this.b1.Length)
				{
					for (int i = 0; i < this.a1.Length; i++)
					{
						this.a1[i] = this.factorial(this.a1[i], this.b1[i]);
					}
					c = Data.Value(a, this.a1);
				}
				else
				{
					err = "错误!两个数列中的元素个数不相等,不能进行连乘 ** 运算";
				}
			}
			else if (n1 == 1 && n2 == 2)
			{
				if (this.a1.Length == this.b2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
						{
							this.b2[i, j] = this.factorial(this.a1[j], this.b2[i, j]);
						}
					}
					c = this.Data.Value(a, this.b2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行连乘 ** 运算";
				}
			}
			else if (n1 == 2 && n2 == 0)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = this.factorial(this.a2[i , j], this.b0);
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else if (n1 == 2 && n2 == 1)
			{
				if (this.b1.Length == this.a2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i, j] = this.factorial(this.a2[i, j], this.b1[j]);
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行连乘 ** 运算";
				}
			}
			else if (n1 == 2 && n2 == 2)
			{
				int n21 = this.a2.GetUpperBound(0);
				int n22 = this.a2.GetUpperBound(1);
				int n23 = this.b2.GetUpperBound(0);
				int n24 = this.b2.GetUpperBound(1);
				if (n21 == n23 && n22 == n24)
				{
					for (int i = 0; i <= n21; i++)
					{
						for (int j = 0; j <= n24; j++)
						{
							this.a2[i, j] = this.factorial(this.a2[i, j], this.b2[i, j]);
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!两个矩阵不是同型矩阵(同型矩阵即行数和列数都相等),不能进行连乘 ** 运算";
				}
			}
			else
			{
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}
		/// <summary>
		/// One-operand factorial, used by x! with nothing following.
		/// </summary>
		protected int Factorial(int a)	//n!
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			// An end of 1 turns the running product into n!.
			this.b0 = 1;
			if (n1 == 0)
			{
				// b0 = 1 makes this the product from a down to 1: 5! = 5·4·3·2·1 = 120.
				return this.Data.Value(a, this.factorial(this.a0, this.b0));

			}
			else
			{
				// The scalar case has already returned, so only sequences and matrices reach this
				// point.
				if (n1 == 1)
				{
					for (int i = 0; i < this.a1.Length; i++)
					{
						this.a1[i] = this.factorial(this.a1[i], this.b0);
					}
					c = Data.Value(a, this.a1);
				}
				else if (n1 == 2)
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i, j] = this.factorial(this.a2[i, j], this.b0);
						}
					}
					c = this.Data.Value(a, this.a2);
				}
				else
				{
					err = "读取操作数时，出现了错误！";
				}
				// -1 when the kind is not recognised.
				return c;
			}
		}
		/// <summary>
		/// One-operand running sum for every kind.
		/// </summary>
		protected int Summation(int a)	//连续求和
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			if (n1 == 0)
			{
				// b = 1 makes this the sum from a down to 1: 4# = 4+3+2+1 = 10.
				c = Data.Value(a, this.summation(this.a0, 1));
			}
			else if (n1 == 1)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] = this.summation(this.a1[i], 1);
				}
				c = Data.Value(a, this.a1);
			}
			else if (n1 == 2)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = this.summation(this.a2[i, j], 1);
					}
				}
				c = Data.Value(a, this.a2);
			}
			else
			{
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}
		/// <summary>
		/// Running sum between paired values, element-wise.
		/// </summary>
		protected int Summation(int a, int b)	//基本求和
		{
			int c = -1;
			int n1 = Data.Value(a, out this.a0, out this.a1, out this.a2);
			int n2 = Data.Value(b, out this.b0, out this.b1, out this.b2);
			if (n1 == 0 && n2 == 0)
			{
				c = Data.Value(a, this.summation(this.a0, this.b0));
			}
			else if (n1 == 0 && n2 == 1)
			{

				for (int i = 0; i < this.b1.Length; i++)
				{
					this.b1[i] = this.summation(this.a0, this.b1[i]);
				}
				// Returns at once from this branch, unlike the others, which fall through to the
				// common return.
				return Data.Value(a, this.b1);
			}
			else if (n1 == 0 && n2 == 2)
			{
				for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
					{
						this.b2[i, j] = this.summation(this.a0, this.b2[i, j]);
					}
				}
				c = Data.Value(a, this.b2);
			}
			else if (n1 == 1 && n2 == 0)
			{
				for (int i = 0; i < this.a1.Length; i++)
				{
					this.a1[i] = this.summation(this.a1[i], this.b0);
				}
				c = Data.Value(a, this.a1);
			}
			else if (n1 == 1 && n2 == 1)
			{
				if (this.a1.Length == this.b1.Length)
				{
					for (int i = 0; i < this.a1.Length; i++)
					{
						this.a1[i] = this.summation(this.a1[i], this.b1[i]);
					}
					c = Data.Value(a, this.a1);
				}
				else
				{
					err = "错误!两个数列中的元素个数不相等,不能进行连加 ++ 运算";
				}
			}
			else if (n1 == 1 && n2 == 2)
			{
				if (this.a1.Length == this.b2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.b2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.b2.GetUpperBound(1); j++)
						{
							this.b2[i, j] = this.summation(this.a1[j], this.b2[i, j]);
						}
					}
					c = this.Data.Value(a, this.b2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行连加 ++ 运算";
				}
			}
			else if (n1 == 2 && n2 == 0)
			{
				for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
				{
					for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
					{
						this.a2[i, j] = this.summation(this.a2[i, j], this.b0);
					}
				}
				c = this.Data.Value(a, this.a2);
			}
			else if (n1 == 2 && n2 == 1)
			{
				if (this.b1.Length == this.a2.GetUpperBound(1) + 1)
				{
					for (int i = 0; i <= this.a2.GetUpperBound(0); i++)
					{
						for (int j = 0; j <= this.a2.GetUpperBound(1); j++)
						{
							this.a2[i, j] = this.summation(this.a2[i , j], this.b1[j]);
						}
					}
					c = Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!数列元素个数与矩阵的列数不相等,不能进行连加 ++ 运算";
				}
			}
			else if (n1 == 2 && n2 == 2)
			{
				int n21 = this.a2.GetUpperBound(0);
				int n22 = this.a2.GetUpperBound(1);
				int n23 = this.b2.GetUpperBound(0);
				int n24 = this.b2.GetUpperBound(1);
				if (n21 == n23 && n22 == n24)
				{
					for (int i = 0; i <= n21; i++)
					{
						for (int j = 0; j <= n24; j++)
						{
							this.a2[i, j] = this.summation(this.a2[i, j], this.b2[i, j]);
						}
					}
					c = Data.Value(a, this.a2);
				}
				else
				{
					err = "错误!两个矩阵不是同型矩阵(同型矩阵即行数和列数都相等),不能进行连加 ++ 运算";
				}
			}
			else
			{
				err = "读取操作数时，出现了错误！";
			}
			return c;
		}
		/// <summary>
		/// Applies the bracketed operator si found between positions i and j. Operands are the keys
		/// just before the '[' and just after the ']'. Unary operators use whichever side holds a
		/// key. Returns the result key, or -1. On return, s holds the text the caller must replace,
		/// for example "12[t]" or "12[+]13".
		/// </summary>
		protected int Matrixdo(int i,int j,ref string s)// [].[] [+].[]
		{
			// v stays -1 for text that no case handles, or when a branch only sets err.
			int v=-1;
			int m=0;
			// si is the operator text between the brackets, for example "t" from "[t]".
			string si = s.Substring(i+1,j-i-1);
			int n1=0,n2=0;
			int c=0,d=0;
			int p=0,q=0;
			string ia,ib;
			// These locals hide the scratch fields of the same names, so Matrixdo works on its own
			// copies of the operand references.
			double x, a0, b0; double []a1, b1; double [,]a2, b2;
			// The switch matches the exact operator text. Anything unlisted goes to the pattern
			// tests under default.
			switch(si)
			{
				case "&":
					// geta reads the key before '[' and getb the key after ']'. Either is -1 when
					// absent.
					c=this.geta(i,s);
					d=this.getb(j,s);
					// n1 and n2 are the operand kinds. The branches below treat a negative kind as
					// a missing side.
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n1 == 0 && n2 == 0)
					{
						// Two scalars joined make a two-element sequence.
						a1=new double[2]; a1[0]=a0; a1[1]=b0;
						v= this.Data.Value(c, a1);
					}
					else if (n1 == 0 && n2 == 1)
					{
						// A scalar is wrapped as a one-element array so that M.Join gets two
						// arrays.
						v = Data.Value(c,M.Join(new double[1]{a0}, b1));
					}
					else if (n1 == 0 && n2 == 2)
					{
						v = Data.Value(c, M.Join(new double[1]{a0}, b2));
					}
					else if (n1 == 1 && n2 == 0)
					{
						v = Data.Value(c, M.Join(a1, new double[1]{b0}));
					}
					else if (n1 == 1 && n2 == 1)         
					{
						v = Data.Value(c,M.Join(a1, b1));
					}
					else if (n1 == 1 && n2 == 2)         
					{
						v = Data.Value(c,M.Join(a1, b2));
					}
					else if (n1 == 2 && n2 == 0)         
					{
						v = Data.Value(c,M.Join(a2, new double[1]{b0}));
					}
					else if (n1 == 2 && n2 == 1)         
					{
						v = Data.Value(c,M.Join(a2, b1));
					}
					else if (n1 == 2 && n2 == 2)         
					{
						v = Data.Value(c,M.Join(a2, b2));
					}
					else
					{
						err = "错误！[&] 附近有语法错误,左右两边不存在操作数";
					}
					// The caller replaces exactly this text, for example "4[&]5", with v.
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// [+] passes both operands to M.Union, wrapping scalars as one-element arrays.
				case "+":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n1 == 0 && n2 == 0)
					{
						// Both scalars are wrapped, so two plain numbers can take the same path.
						v= this.Data.Value(c,M.Union(new double[1]{a0},new double[1]{b0}));
					}
					else if (n1 == 0 && n2 == 1)
					{
						v = Data.Value(c,M.Union(new double[1]{a0},b1));
					}
					else if (n1 == 0 && n2 == 2)
					{
						v = Data.Value(c,M.Union(new double[1]{a0}, b2));
					}
					else if (n1 == 1 && n2 == 0)
					{
						v = Data.Value(c,M.Union(a1, new double[1]{b0}));
					}
					else if (n1 == 1 && n2 == 1)         
					{
						v = Data.Value(c, M.Union(a1, b1));
					}
					else if (n1 == 1 && n2 == 2)         
					{
						v = Data.Value(c, M.Union(a1, b2));
					}
					else if (n1 == 2 && n2 == 0)         
					{
						v = Data.Value(c,M.Union(a2, new double[1]{b0}));
					}
					else if (n1 == 2 && n2 == 1)         
					{
						v = Data.Value(c, M.Union(a2, b1));
					}
					else if (n1 == 2 && n2 == 2)         
					{
						v = Data.Value(c,M.Union(a2, b2));
					}
					else
					{
						err = "错误！[+] 附近有语法错误,左右两边不存在操作数";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// [-] with both operands uses M.Subtract. With only one operand it uses M.Distinct
				// on it.
				case "-":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n1 == 0 && n2 == 0)
					{
						v= this.Data.Value(c,M.Subtract(new double[1]{a0},new double[1]{b0}));
						s = c.ToString()+ "["+si+"]" + d.ToString();
					}
					else if (n1 == 0 && n2 == 1)
					{
						v = Data.Value(c,M.Subtract(new double[1]{a0},b1));
						s = c.ToString()+ "["+si+"]" + d.ToString();
					}
					else if (n1 == 0 && n2 == 2)
					{
						v = Data.Value(c,M.Subtract(new double[1]{a0}, b2));
						s = c.ToString()+ "["+si+"]" + d.ToString();
					}
					else if (n1 == 1 && n2 == 0)
					{
						v = Data.Value(c,M.Subtract(a1, new double[1]{b0}));
						s = c.ToString()+ "["+si+"]" + d.ToString();
					}
					else if (n1 == 1 && n2 == 1)         
					{
						v = Data.Value(c, M.Subtract(a1, b1));
						s = c.ToString()+ "["+si+"]" + d.ToString();
					}
					else if (n1 == 1 && n2 == 2)         
					{
						v = Data.Value(c, M.Subtract(a1, b2));
						s = c.ToString()+ "["+si+"]" + d.ToString();
					}
					else if (n1 == 2 && n2 == 0)         
					{
						v = Data.Value(c,M.Subtract(a2, new double[1]{b0}));
						s = c.ToString()+ "["+si+"]" + d.ToString();
					}
					else if (n1 == 2 && n2 == 1)         
					{
						v = Data.Value(c, M.Subtract(a2, b1));
						s = c.ToString()+ "["+si+"]" + d.ToString();
					}
					else if (n1 == 2 && n2 == 2)         
					{
						v = Data.Value(c,M.Subtract(a2, b2));
						s = c.ToString()+ "["+si+"]" + d.ToString();
					}
					else if (n1 == 1 && n2 < 0)
					{
						// Only a left sequence, so the replaced text has no right key.
						v = Data.Value(c, M.Distinct(a1));
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0 && n2 == 1)
					{
						// Only a right sequence. The result is stored under d.
						v = Data.Value(d, M.Distinct(b1));
						s = "["+si+"]" + d.ToString();
					}
					else if (n1 == 2 && n2 < 0)
					{
						// A matrix is flattened with M.Sequence before M.Distinct.
						v = Data.Value(c, M.Distinct(M.Sequence(a2)));
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0 && n2 == 2)
					{
						v = Data.Value(d, M.Distinct(M.Sequence(b2)));
						s = "["+si+"]" + d.ToString();
					}
					else
					{
						err = "错误！[-] 附近有语法错误,左右两边不存在操作数";
					}
					break;
				// [*] passes both operands to M.Intersect.
				case "*":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n1 == 0 && n2 == 0)
					{
						v= this.Data.Value(c,M.Intersect(new double[1]{a0},new double[1]{b0}));
					}
					else if (n1 == 0 && n2 == 1)
					{
						v = Data.Value(c,M.Intersect(new double[1]{a0},b1));
					}
					else if (n1 == 0 && n2 == 2)
					{
						v = Data.Value(c,M.Intersect(new double[1]{a0}, b2));
					}
					else if (n1 == 1 && n2 == 0)
					{
						v = Data.Value(c,M.Intersect(a1, new double[1]{b0}));
					}
					else if (n1 == 1 && n2 == 1)         
					{
						v = Data.Value(c,M.Intersect(a1, b1));
					}
					else if (n1 == 1 && n2 == 2)         
					{
						v = Data.Value(c,M.Intersect(a1, b2));
					}
					else if (n1 == 2 && n2 == 0)         
					{
						v = Data.Value(c,M.Intersect(a2, new double[1]{b0}));
					}
					else if (n1 == 2 && n2 == 1)         
					{
						v = Data.Value(c,M.Intersect(a2, b1));
					}
					else if (n1 == 2 && n2 == 2)         
					{
						v = Data.Value(c,M.Intersect(a2, b2));
					}
					else
					{
						err = "错误！[*] 附近有语法错误,左右两边不存在操作数";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// [/] passes both operands to M.Complement.
				case "/":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n1 == 0 && n2 == 0)
					{
						v= this.Data.Value(c,M.Complement(new double[1]{a0},new double[1]{b0}));
					}
					else if (n1 == 0 && n2 == 1)
					{
						v = Data.Value(c,M.Complement(new double[1]{a0},b1));
					}
					else if (n1 == 0 && n2 == 2)
					{
						v = Data.Value(c,M.Complement(new double[1]{a0}, b2));
					}
					else if (n1 == 1 && n2 == 0)
					{
						v = Data.Value(c,M.Complement(a1, new double[1]{b0}));
					}
					else if (n1 == 1 && n2 == 1)         
					{
						v = Data.Value(c, M.Complement(a1, b1));
					}
					else if (n1 == 1 && n2 == 2)         
					{
						v = Data.Value(c, M.Complement(a1, b2));
					}
					else if (n1 == 2 && n2 == 0)         
					{
						v = Data.Value(c,M.Complement(a2, new double[1]{b0}));
					}
					else if (n1 == 2 && n2 == 1)         
					{
						v = Data.Value(c, M.Complement(a2, b1));
					}
					else if (n1 == 2 && n2 == 2)         
					{
						v = Data.Value(c,M.Complement(a2, b2));
					}
					else
					{
						err = "错误！[/] 附近有语法错误,左右两边不存在操作数";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// [\] passes both operands to M.Inversion.
				case "\\":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n1 == 0 && n2 == 0)
					{
						v= this.Data.Value(c,M.Inversion(new double[1]{a0},new double[1]{b0}));
					}
					else if (n1 == 0 && n2 == 1)
					{
						v = Data.Value(c,M.Inversion(new double[1]{a0},b1));
					}
					else if (n1 == 0 && n2 == 2)
					{
						v = Data.Value(c,M.Inversion(new double[1]{a0}, b2));
					}
					else if (n1 == 1 && n2 == 0)
					{
						v = Data.Value(c,M.Inversion(a1, new double[1]{b0}));
					}
					else if (n1 == 1 && n2 == 1)         
					{
						v = Data.Value(c, M.Inversion(a1, b1));
					}
					else if (n1 == 1 && n2 == 2)         
					{
						v = Data.Value(c, M.Inversion(a1, b2));
					}
					else if (n1 == 2 && n2 == 0)         
					{
						v = Data.Value(c,M.Inversion(a2, new double[1]{b0}));
					}
					else if (n1 == 2 && n2 == 1)         
					{
						v = Data.Value(c, M.Inversion(a2, b1));
					}
					else if (n1 == 2 && n2 == 2)         
					{
						v = Data.Value(c,M.Inversion(a2, b2));
					}
					else
					{
						err = "错误！[\\] 附近有语法错误,左右两边不存在操作数";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// [!!] passes both operands to M.Fre.
				case "!!":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n1 == 0 && n2 == 0)
					{
						v= this.Data.Value(c,M.Fre(new double[1]{a0},new double[1]{b0}));
					}
					else if (n1 == 0 && n2 == 1)
					{
						v = Data.Value(c,M.Fre(new double[1]{a0},b1));
					}
					else if (n1 == 0 && n2 == 2)
					{
						v = Data.Value(c,M.Fre(new double[1]{a0}, b2));
					}
					else if (n1 == 1 && n2 == 0)
					{
						v = Data.Value(c,M.Fre(a1, new double[1]{b0}));
					}
					else if (n1 == 1 && n2 == 1)         
					{
						v = Data.Value(c, M.Fre(a1, b1));
					}
					else if (n1 == 1 && n2 == 2)         
					{
						v = Data.Value(c, M.Fre(a1, b2));
					}
					else if (n1 == 2 && n2 == 0)         
					{
						v = Data.Value(c,M.Fre(a2, new double[1]{b0}));
					}
					else if (n1 == 2 && n2 == 1)         
					{
						v = Data.Value(c, M.Fre(a2, b1));
					}
					else if (n1 == 2 && n2 == 2)         
					{
						v = Data.Value(c,M.Fre(a2, b2));
					}
					else
					{
						err="错误！[!!] 附近有语法错误,缺少操作数";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// [!] passes both operands to M.FreRev.
				case "!":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n1 == 0 && n2 == 0)
					{
						v= this.Data.Value(c,M.FreRev(new double[1]{a0},new double[1]{b0}));
					}
					else if (n1 == 0 && n2 == 1)
					{
						v = Data.Value(c,M.FreRev(new double[1]{a0},b1));
					}
					else if (n1 == 0 && n2 == 2)
					{
						v = Data.Value(c,M.FreRev(new double[1]{a0}, b2));
					}
					else if (n1 == 1 && n2 == 0)
					{
						v = Data.Value(c,M.FreRev(a1, new double[1]{b0}));
					}
					else if (n1 == 1 && n2 == 1)         
					{
						v = Data.Value(c, M.FreRev(a1, b1));
					}
					else if (n1 == 1 && n2 == 2)         
					{
						v = Data.Value(c, M.FreRev(a1, b2));
					}
					else if (n1 == 2 && n2 == 0)         
					{
						v = Data.Value(c,M.FreRev(a2, new double[1]{b0}));
					}
					else if (n1 == 2 && n2 == 1)         
					{
						v = Data.Value(c, M.FreRev(a2, b1));
					}
					else if (n1 == 2 && n2 == 2)         
					{
						v = Data.Value(c,M.FreRev(a2, b2));
					}
					else
					{
						err="错误！[!] 附近有语法错误,缺少操作数";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// [|] takes a single operand on either side and returns its median.
				case "|":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						// A scalar is its own median, so its key is returned unchanged.
						if (n1== 0) v=c;
						else if (n1== 1)	
						{
							// Median over distinct values. Duplicates are dropped before sorting,
							// so 1,2,2,3 becomes 1,2,3 and the median is 2. An even count averages
							// the two middle values.
							b1=M.Distinct(a1);
							Array.Sort(b1);
							m=b1.Length / 2;
							x=b1.Length % 2 == 0?(b1[m-1] + b1[m])/2:b1[m];
							v=Data.Value(c,x);
						}
						else if (n1== 2)	
						{
							// A matrix is flattened, then duplicates are removed before sorting.
							b1=M.Sequence(a2);
							a1=M.Distinct(b1);
							Array.Sort(a1);
							m=a1.Length / 2;
							x=a1.Length % 2 == 0?(a1[m-1] + a1[m])/2:a1[m];
							v=Data.Value(c,x);
						}
						else 
						{
							err = "错误！运算符 [|] 附近有语法错误,缺少操作数";
						}
						// The replaced text includes only the operand that is present.
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						// The mirror of the branch above, for an operand after the bracket.
						if (n2== 0) v=d;
						else if (n2== 1)	
						{
							b1=M.Distinct(b1);
							Array.Sort(b1);
							m=b1.Length / 2;
							x=b1.Length % 2 == 0?(b1[m-1] + b1[m])/2:b1[m];
							v=Data.Value(d,x);
						}
						else if (n2== 2)	
						{
							a1=M.Sequence(b2);
							b1=M.Distinct(a1);
							Array.Sort(b1);
							m=b1.Length / 2;
							x=b1.Length % 2 == 0?(b1[m-1] + b1[m])/2:b1[m];
							v=Data.Value(d,x);
						}
						else 
						{
							err = "错误！运算符 [|] 附近有语法错误,缺少操作数";
						}
						// The result sits under d, the key after the bracket.
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						// Operands on both sides are not accepted. v stays -1.
						err="错误！运算符 [n] 附近有语法错误";
					}
					break;
				// [>] on one side gives the maximum. With both sides it compares or filters.
				case ">":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1== 0) v=c;
						else if (n1== 1)	
						{
							// Sorting ascending puts the maximum at the end.
							Array.Sort(a1);
							v=Data.Value(c,a1[a1.Length - 1]);
						}
						else if (n1== 2)	
						{
							a1=M.Sequence(a2);
							Array.Sort(a1);
							v=Data.Value(c,a1[a1.Length - 1]);
						}
						else 
						{
							err = "错误！运算符 [>] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
						// break leaves the switch here, so the two-operand code below is skipped.
						break;
					}
					else if (n1<0)
					{
						if (n2== 0) v=d;
						else if (n2== 1)	
						{
							Array.Sort(b1);
							v=Data.Value(d,b1[b1.Length - 1]);
						}
						else if (n2== 2)	
						{
							b1=M.Sequence(b2);
							Array.Sort(b1);
							v=Data.Value(d,b1[b1.Length - 1]);
						}
						else 
						{
							err = "错误！运算符 [>] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
						break;
					}
					// With two operands, [>] on two scalars returns the larger. Otherwise it
					// filters via M.Cond. A scalar on the left is rewritten with the mirrored test
					// against the right operand.
					if ( n1==0 && n2==0)
					{
						v = this.Data.Value(c,Math.Max(a0,b0));
					}
					else if ( n1==0 && n2==1)
					{
						v = Data.Value(c,M.Cond(b1,"<",a0));
					}
					else if ( n1==0 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(b2),"<",a0));
					}
					else if ( n1==1 && n2==0)
					{
						v = Data.Value(c,M.Cond(a1,">",b0));
					}
					else if ( n1==1 && n2==1)
					{
						v = Data.Value(c,M.Cond(a1,">",b1));
					}
					else if ( n1==1 && n2==2)
					{
						v = Data.Value(c,M.Cond(a1,">",M.Sequence(b2)));
					}
					else if ( n1==2 && n2==0)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),">",b0));
					}
					else if ( n1==2 && n2==1)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),">",b1));
					}
					else if ( n1==2 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),">",M.Sequence(b2)));
					}
					else
					{
						err="错误！[>] 附近有语法错误,左右两边不存在操作数";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// [<] mirrors [>]: one side gives the minimum, two sides compare or filter.
				case "<":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1== 0) v=c;
						else if (n1== 1)	
						{
							Array.Sort(a1);
							v=Data.Value(c,a1[0]);
						}
						else if (n1== 2)	
						{
							a1=M.Sequence(a2);
							Array.Sort(a1);
							v=Data.Value(c,a1[0]);
						}
						else 
						{
							err = "错误！运算符 [<] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
						break;
					}
					else if (n1<0)
					{
						if (n2== 0) v=d;
						else if (n2== 1)	
						{
							Array.Sort(b1);
							v=Data.Value(d,b1[0]);
						}
						else if (n2== 2)	
						{
							b1=M.Sequence(b2);
							Array.Sort(b1);
							v=Data.Value(d,b1[0]);
						}
						else 
						{
							err = "错误！运算符 [<] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
						break;
					}
					if ( n1==0 && n2==0)
					{
						// Two scalars give the smaller of the two.
						v = this.Data.Value(c,Math.Min(a0,b0));
					}
					else if ( n1==0 && n2==1)
					{
						v = Data.Value(c,M.Cond(b1,">",a0));
					}
					else if ( n1==0 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(b2),">",a0));
					}
					else if ( n1==1 && n2==0)
					{
						v = Data.Value(c,M.Cond(a1,"<",b0));
					}
					else if ( n1==1 && n2==1)
					{
						v = Data.Value(c,M.Cond(a1,"<",b1));
					}
					else if ( n1==1 && n2==2)
					{
						v = Data.Value(c,M.Cond(a1,"<",M.Sequence(b2)));
					}
					else if ( n1==2 && n2==0)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"<",b0));
					}
					else if ( n1==2 && n2==1)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"<",b1));
					}
					else if ( n1==2 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"<",M.Sequence(b2)));
					}
					else
					{
						err="错误！[<] 附近有语法错误,左右两边不存在操作数";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// [=] compares or filters by equality through M.Cond.
				case "=":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if ( n1==0 && n2==0)
					{
						// Two scalars compared with [=] yield 1 when equal and 0 otherwise.
						v = Data.Value(c,a0 == b0 ? 1d : 0d);
					}
					else if ( n1==0 && n2==1)
					{
						v = Data.Value(c,M.Cond(b1,"=",a0));
					}
					else if ( n1==0 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(b2),"=",a0));
					}
					else if ( n1==1 && n2==0)
					{
						v = Data.Value(c,M.Cond(a1,"=",b0));
					}
					else if ( n1==1 && n2==1)
					{
						v = Data.Value(c,M.Cond(a1,"=",b1));
					}
					else if ( n1==1 && n2==2)
					{
						v = Data.Value(c,M.Cond(a1,"=",M.Sequence(b2)));
					}
					else if ( n1==2 && n2==0)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"=",b0));
					}
					else if ( n1==2 && n2==1)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"=",b1));
					}
					else if ( n1==2 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"=",M.Sequence(b2)));
					}
					else
					{
						err="错误！[=] 附近有操作数语法错误";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// Both spellings, >= and =>, reach the same code.
				case ">=":
				case "=>":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if ( n1==0 && n2==0)
					{
						// Like [>], two scalars give the larger value.
						v = Data.Value(c,Math.Max(a0,b0));
					}
					else if ( n1==0 && n2==1)
					{
						v = Data.Value(c,M.Cond(b1,"<=",a0));
					}
					else if ( n1==0 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(b2),"<=",a0));
					}
					else if ( n1==1 && n2==0)
					{
						v = Data.Value(c,M.Cond(a1,">=",b0));
					}
					else if ( n1==1 && n2==1)
					{
						v = Data.Value(c,M.Cond(a1,">=",b1));
					}
					else if ( n1==1 && n2==2)
					{
						v = Data.Value(c,M.Cond(a1,">=",M.Sequence(b2)));
					}
					else if ( n1==2 && n2==0)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),">=",b0));
					}
					else if ( n1==2 && n2==1)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),">=",b1));
					}
					else if ( n1==2 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),">=",M.Sequence(b2)));
					}
					else
					{
						err="错误！[>=] 附近有操作数语法错误";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// Both spellings, <= and =<, are accepted.
				case "<=":
				case "=<":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if ( n1==0 && n2==0)
					{
						// Two scalars give the smaller value.
						v = Data.Value(c,Math.Min(a0,b0));
					}
					else if ( n1==0 && n2==1)
					{
						v = Data.Value(c,M.Cond(b1,">=",a0));
					}
					else if ( n1==0 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(b2),">=",a0));
					}
					else if ( n1==1 && n2==0)
					{
						v = Data.Value(c,M.Cond(a1,"<=",b0));
					}
					else if ( n1==1 && n2==1)
					{
						v = Data.Value(c,M.Cond(a1,"<=",b1));
					}
					else if ( n1==1 && n2==2)
					{
						v = Data.Value(c,M.Cond(a1,"<=",M.Sequence(b2)));
					}
					else if ( n1==2 && n2==0)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"<=",b0));
					}
					else if ( n1==2 && n2==1)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"<=",b1));
					}
					else if ( n1==2 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"<=",M.Sequence(b2)));
					}
					else
					{
						err="错误！[<=] 附近有操作数语法错误";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// [!=] always goes through M.Cond. For two scalars, both are wrapped as
				// one-element arrays.
				case "!=":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if ( n1==0 && n2==0)
					{
						// The one-element arrays let the scalar pair use the array form of M.Cond.
						v = this.Data.Value(c,M.Cond(new double[1]{a0},"!=",new double[1]{b0}));
					}
					else if ( n1==0 && n2==1)
					{
						v = Data.Value(c,M.Cond(b1,"!=",a0));
					}
					else if ( n1==0 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(b2),"!=",a0));
					}
					else if ( n1==1 && n2==0)
					{
						v = Data.Value(c,M.Cond(a1,"!=",b0));
					}
					else if ( n1==1 && n2==1)
					{
						v = Data.Value(c,M.Cond(a1,"!=",b1));
					}
					else if ( n1==1 && n2==2)
					{
						v = Data.Value(c,M.Cond(a1,"!=",M.Sequence(b2)));
					}
					else if ( n1==2 && n2==0)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"!=",b0));
					}
					else if ( n1==2 && n2==1)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"!=",b1));
					}
					else if ( n1==2 && n2==2)
					{
						v = Data.Value(c,M.Cond(M.Sequence(a2),"!=",M.Sequence(b2)));
					}
					else
					{
						err="错误！[!=] 附近有操作数语法错误";
					}
					s = c.ToString()+ "["+si+"]" + d.ToString();
					break;
				// [~] is the arithmetic mean of a single operand.
				case "~":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1== 0) v=c;
						else if (n1== 1)
						{
							// M.Sum divided by the count. For 2, 4, 6 the mean is 4.
							v = Data.Value(c,M.Sum(a1) / a1.Length);
						}
						else if (n1== 2)
						{
							// A matrix is averaged over all its cells.
							v = Data.Value(c,M.Sum(a2) / a2.Length);
						}
						else 
						{
							err = "错误！运算符 [~] 附近有语法错误";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2== 0) v=d;
						else if (n2== 1)
						{
							v = Data.Value(d,M.Sum(b1) / b1.Length);
						}
						else if (n2== 2)
						{
							v = Data.Value(d,M.Sum(b2) / b2.Length);
						}
						else 
						{
							err = "错误！运算符 [~] 附近有语法错误";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [~] 附近有语法错误";
					}
					break;
				// [/~] is the harmonic mean of a single operand.
				case "/~":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1== 0) v=c;
						else if (n1== 1)	
						{
							// Harmonic mean: n divided by the sum of reciprocals. For 1,2,4:
							// 3/(1+0.5+0.25) = 1.714….
							foreach(double xi in a1)
							{
								b0+=1 / xi;
							}
							// The count divided by the sum of reciprocals.
							v = Data.Value(c, a1.Length / b0);
						}
						else if (n1== 2)	
						{
							// Every matrix cell contributes one reciprocal.
							foreach(double xi in a2)
							{
								b0+=1 / xi;
							}
							v = Data.Value(c,a2.Length / b0);
						}
						else 
						{
							err = "错误！运算符 [/~] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2== 0) v=d;
						else if (n2== 1)
						{
							foreach(double xi in b1)
							{
								b0+=1 / xi;
							}
							v = Data.Value(d,b1.Length / b0);
						}
						else if (n2== 2)	
						{
							foreach(double xi in b2)
							{
								b0+=1 / xi;
							}
							v = Data.Value(d,b2.Length / b0);
						}
						else 
						{
							err = "错误！运算符 [/~] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [/~] 附近有语法错误";
					}
					break;
				// [*~] is the geometric mean of a single operand.
				case "*~":
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1== 0) v=c;
						else if (n1== 1)	
						{
							// Geometric mean as the n-th root of the product. For 2 and 8: √16 =
							// 4.
							v = Data.Value(c, Math.Pow(M.Mul(a1), 1d/a1.Length));
						}
						else if (n1== 2)	
						{
							// 1d makes the exponent a floating-point division. An integer 1/Length
							// would be 0 for any count above 1.
							v = Data.Value(c, Math.Pow(M.Mul(a2), 1d / a2.Length));
						}
						else 
						{
							err = "错误！运算符 [*~] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2== 0) v=d;
						else if (n2== 1)
						{
							v = Data.Value(d, Math.Pow(M.Mul(b1), 1d/b1.Length));
						}
						else if (n2== 2)	
						{
							v = Data.Value(d, Math.Pow(M.Mul(b2), 1d/b2.Length));
						}
						else 
						{
							err = "错误！运算符 [*~] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [*~] 附近有语法错误";
					}
					break;
				// x is left at 0 unless sqv succeeds. The result is stored under c, the key of the
				// operand before the operator, or after it when none stands before.
				case "~^":	//加求方差
					// x collects the variance, and c is chosen from whichever side has a key.
					x=0;
					c=this.geta(i,s);
					if (c<0) c=this.getb(j,s);
					if( this.sqv(i,j,ref s,si,ref x) ) v=Data.Value(c,x);
					break;
				// sx receives the variance from sqv. Its square root is stored.
				case "~~":	//加求标准差
					double sx=0;
					c=this.geta(i,s);
					if (c<0) c=this.getb(j,s);
					// sqv has already rewritten s to the replaced text, so nothing else is needed
					// here.
					if( this.sqv(i,j,ref s,si,ref sx) ) v=Data.Value(c,Math.Pow(sx,0.5));
					break;
				// [`] sums a single operand with M.Sum.
				case "`":	//连加
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1== 0) v=c;
						else if (n1== 1)
						{
							v = Data.Value(c,M.Sum(a1));
						}
						else if (n1== 2)
						{
							v = Data.Value(c,M.Sum(a2));
						}
						else 
						{
							err = "错误！求和运算符 [++] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2== 0) v=d;
						else if (n2== 1)
						{
							v = Data.Value(d, M.Sum(b1));
						}
						else if (n2== 2)
						{
							v = Data.Value(d,M.Sum(b2));
						}
						else 
						{
							err = "错误！求和运算符 [++] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！求和运算符 [++]  附近有语法错误,运算符前后都发现操作数";
					}
					break;
				// [$] passes a single operand to M.Mul.
				case "$":	//连乘
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = c;
						else if (n1 == 1) v = Data.Value(c, M.Mul(a1));
						else if (n1 ==2) v = Data.Value(c, M.Mul(a2));
						else 
						{
							err = "错误！求和运算符 [**] 或 [sum] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = d;
						else if (n2 == 1) v = Data.Value(d, M.Mul(b1));
						else if (n2 ==2) v = Data.Value(d, M.Mul(b2));
						else 
						{
							err = "错误！求和运算符 [**] 或 [sum] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！求和运算符 [**] 或 [sum] 附近有语法错误,运算符前后都发现操作数";
					}
					break;
				// [&+] passes a single operand to M.Summation.
				case "&+":	//累加
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = c;
						else if (n1== 1) v = Data.Value(c, M.Summation(a1));
						else if (n1 ==2) v = Data.Value(c, M.Summation(a2));
						else 
						{
							err = "错误！累加运算符 [&+] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "[&+]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = d;
						else if (n2 == 1) v = Data.Value(d, M.Summation(b1));
						else if (n2 ==2) v = Data.Value(d, M.Summation(b2));
						else 
						{
							err = "错误！累加运算符 [&+] 附近有语法错误,缺少操作数";
						}
						s = "[&+]"+ d.ToString();
					}
					else 
					{
						err="错误！累加运算符 [&+] 附近有语法错误,运算符前后都发现操作数";
					}
					break;
				// [&-] passes a single operand to M.Mus.
				case "&-":	//累减
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = c;
						else if (n1== 1) v = Data.Value(c, M.Mus(a1));
						else if (n1 ==2) v = Data.Value(c, M.Mus(a2));
						else 
						{
							err = "错误！累减运算符 [&-] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "[&-]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = d;
						else if (n2 == 1) v = Data.Value(d, M.Mus(b1));
						else if (n2 ==2) v = Data.Value(d, M.Mus(b2));
						else 
						{
							err = "错误！累减运算符 [&-] 附近有语法错误,缺少操作数";
						}
						s = "[&-]"+ d.ToString();
					}
					else 
					{
						err="错误！累减运算符 [&-] 附近有语法错误,运算符前后后都发现操作数";
					}
					break;
				// [-1] inverts a square matrix on either side.
				case "-1":	//矩阵求逆
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					double[,] inv;
					// Only a left operand: it must be a square matrix.
					if (n2<0)
					{
						if ( n1 == 2)
						{
							// Equal upper bounds mean a square matrix.
							if (a2.GetUpperBound(0) == a2.GetUpperBound(1))
							{
								if (M.Dinv(a2,out inv))
								{
									v=Data.Value(c,inv);
								}
								else 
								{
									err = "矩阵不能求逆！";
								}
							}
							else
							{
								err = "矩阵不是方阵，不能求逆";
							}
						}
						else 
						{
							err = "错误！矩阵求逆运算符 [-1] 附近有语法错误,操作数必需是方阵!";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if ( n2 == 2)
						{
							if (b2.GetUpperBound(0) == b2.GetUpperBound(1))
							{
								if (M.Dinv(b2,out inv))
								{
									v=Data.Value(d,inv);
								}
								else 
								{
									err = "矩阵不能求逆！";
								}
							}
							else
							{
								err = "矩阵不是方阵，不能求逆";
							}
						}
						else 
						{
							err = "错误！矩阵求逆运算符 [-1] 附近有语法错误,操作数必需是方阵!";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！矩阵求逆运算符 [-1] 附近有语法错误";
					}
					break;
				// [t] passes the single operand to M.Transpose. A scalar is returned unchanged.
				case "t":	//转置
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = c;
						else if (n1 == 1) v = Data.Value(c, M.Transpose(a1));
						else if (n1 ==2) v = Data.Value(c, M.Transpose(a2));
						else 
						{
							err = "错误！矩阵转置运算符 [t] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = d;
						else if (n2 == 1) v = Data.Value(d, M.Transpose(b1));
						else if (n2 ==2) v = Data.Value(d, M.Transpose(b2));
						else 
						{
							err = "错误！矩阵转置运算符 [t] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [t] 附近有语法错误,运算符左右都发现操作数";
					}
					break;
				// [n] gives the element count of one operand.
				case "n":	
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						// A scalar counts as 1, and a matrix counts all its cells.
						if (n1 == 0) v = Data.Value(c,1d);
						else if ( n1 == 1) v = Data.Value(c,a1.Length);
						else if (n1 == 2 ) v = Data.Value(c,a2.Length);
						else 
						{
							err = "错误！运算符 [n] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0 ) v = Data.Value(d,1d);
						else if ( n2 == 1) v = Data.Value(d,b1.Length);
						else if (n2 == 2 ) v = Data.Value(d,b2.Length);
						else 
						{
							err = "错误！运算符 [n] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [n] 附近有语法错误,缺少操作数";
					}
					break;
				// [><] gives the range of one operand.
				case "><":	//最大值与最小值的差
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = c;
						else if (n1 == 1)	
						{
							Array.Sort(a1);
							// After sorting, last minus first gives the range: 2, 9, 5 gives 7.
							v = Data.Value(c,a1[a1.Length - 1] - a1[0]);
						}
						else if (n1 == 2 )
						{
							a1=M.Sequence(a2);
							Array.Sort(a1);
							v = Data.Value(c,a1[a1.Length - 1] - a1[0]);
						}
						else 
						{
							err = "错误！运算符 [><] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = d;
						else if (n2 == 1)
						{
							Array.Sort(b1);
							v = Data.Value(d,b1[b1.Length - 1] - b1[0]);
						}
						else if (n2 == 2 ) 
						{
							b1=M.Sequence(b2);
							Array.Sort(b1);
							v = Data.Value(d,b1[b1.Length - 1] - b1[0]);
						}
						else 
						{
							err = "错误！运算符 [><] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else
					{
						err="错误！运算符 [><] 附近有语法错误";
					}
					break;
				case "|*|":	//频数求列单
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = c;
						else if (n1 == 1)	
						{
							// Keeps the leading rows of the frequency table up to the first row
							// whose count falls below the first row's count, so only the rows tied
							// with it at the top remain. s1 column 1 holds the counts.
							double [,]s1=M.Frequency(a1,1);
							x=s1[0,1];
							int i1;
							// The loop stops at the first count below the top count, so i1 is the
							// number of rows kept.
							for (i1=1;i1<=s1.GetUpperBound(0);i1++)
								if(x>s1[i1,1] ) break;
							// A new two-column table holds only the kept rows.
							double[,]s2=new double[i1,2];
							for (int i2=0;i2<i1;i2++)
							{
								s2[i2,0]=s1[i2,0];
								s2[i2,1]=s1[i2,1];
							}
							v = Data.Value(c,s2);
						}
						else if (n1 == 2 )
						{
							double [,]s1= M.Frequency(a2,1);
							x=s1[0,1];
							int i1;
							for (i1=1;i1<=s1.GetUpperBound(0);i1++)
								if(x>s1[i1,1] ) break;
							double[,]s2=new double[i1,2];
							for (int i2=0;i2<i1;i2++)
							{
								s2[i2,0]=s1[i2,0];
								s2[i2,1]=s1[i2,1];
							}
							v = Data.Value(c,s2);
						}
						else 
						{
							err = "错误！运算符 [||] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = d;
						else if (n2 == 1) 
						{
							double [,]s1=M.Frequency(b1,1);
							x=s1[0,1];
							int i1;
							for (i1=1;i1<=s1.GetUpperBound(0);i1++)
								if(x>s1[i1,1] ) break;
							double[,]s2=new double[i1,2];
							for (int i2=0;i2<i1;i2++)
							{
								s2[i2,0]=s1[i2,0];
								s2[i2,1]=s1[i2,1];
							}
							v = Data.Value(d,s2);
						}
						else if (n2 == 2 ) 
						{
							double [,]s1= M.Frequency(b2,1);
							x=s1[0,1];
							int i1;
							for (i1=1;i1<=s1.GetUpperBound(0);i1++)
								if(x>s1[i1,1] ) break;
							double[,]s2=new double[i1,2];
							for (int i2=0;i2<i1;i2++)
							{
								s2[i2,0]=s1[i2,0];
								s2[i2,1]=s1[i2,1];
							}
							v = Data.Value(d,s2);
							
						}
						else 
						{
							err = "错误！运算符 [||] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [||] 附近有语法错误";
					}
					break;
				// [<<] sorts one operand ascending.
				case "<<":	//数列升序排列
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = c;
						else if (n1 == 1)	
						{
							Array.Sort(a1);
							v = Data.Value(c,a1);
						}
						else if (n1 == 2 )
						{
							// A matrix is handed to M.Sort instead of Array.Sort.
							a2=M.Sort(a2);
							v = Data.Value(c,a2);
						}
						else 
						{
							err = "错误！运算符 [<<] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = d;
						else if (n2 == 1) 
						{
							Array.Sort(b1);
							v = Data.Value(d,b1);
						}
						else if (n2 == 2 ) 
						{
							b2=M.Sort(b2);
							v = Data.Value(d,b2);
						}
						else 
						{
							err = "错误！运算符 [<<] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [<<] 附近有语法错误";
					}
					break;
				// [>>] sorts one operand descending.
				case ">>":	//数列降序排列
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = c;
						else if (n1 == 1)	
						{
							Array.Sort(a1);
							// Sorted ascending and then reversed, so 3, 1, 2 becomes 3, 2, 1.
							Array.Reverse(a1);
							v = Data.Value(c,a1);
						}
						else if (n1 == 2 )
						{
							// For a matrix the result of M.Sort is passed to M.Reverse.
							a2=M.Reverse(M.Sort(a2));
							v = Data.Value(c,a2);
						}
						else 
						{
							err = "错误！运算符 [>>] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = d;
						else if (n2 == 1) 
						{
							Array.Sort(b1);
							Array.Reverse(b1);
							v = Data.Value(d,b1);
						}
						else if (n2 == 2 ) 
						{
							b2=M.Reverse(M.Sort(b2));
							v = Data.Value(d,b2);
						}
						else 
						{
							err = "错误！运算符 [>>] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [>>] 附近有语法错误";
					}
					break;
				// [<>] reverses order without sorting.
				case "<>":	//数列反转
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = c;
						else if (n1 == 1)	
						{
							v = Data.Value(c,M.Reverse(a1));
						}
						else if (n1 == 2 )
						{
							v = Data.Value(c,M.Reverse(a2));
						}
						else 
						{
							err = "错误！运算符 [<>] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = d;
						else if (n2 == 1) 
						{
							v = Data.Value(d,M.Reverse(b1));
						}
						else if (n2 == 2 ) 
						{
							v = Data.Value(d,M.Reverse(b2));
						}
						else 
						{
							err = "错误！运算符 [<>] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [<>] 附近有语法错误";
					}
					break;
				// [&/] takes reciprocals of a single operand.
				case "&/":	//待统计元素求倒数
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						// A scalar gives 1/x directly. A zero gives infinity.
						if (n1 == 0) v = Data.Value(c, 1d / a0);
						else if (n1 == 1)	
						{
							v = Data.Value(c,M.Inverse(a1));
						}
						else if (n1 == 2 )
						{
							v = Data.Value(c,M.Inverse(a2));
						}
						else 
						{
							err = "错误！运算符 [/&] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = Data.Value(d, 1d / b0);
						else if (n2 == 1) 
						{
							v = Data.Value(d,M.Inverse(b1));
						}
						else if (n2 == 2 ) 
						{
							v = Data.Value(d,M.Inverse(b2));
						}
						else 
						{
							err = "错误！运算符 [/&] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [/&] 附近有语法错误";
					}
					break;
				// [/+] sums the reciprocals of a single operand.
				case "/+":	//待统计数求混联电阻的阻值，统计数
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = Data.Value(c, 1d / a0);
						else if (n1 == 1)	
						{
							// For 2 and 2: 1/2 + 1/2 = 1.
							v = Data.Value(c,M.Sum(M.Inverse(a1)));
						}
						else if (n1 == 2 )
						{
							v = Data.Value(c,M.Sum(M.Inverse(a2)));
						}
						else 
						{
							err = "错误！运算符 [/+] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = Data.Value(d, 1d / b0);
						else if (n2 == 1) 
						{
							v = Data.Value(d,M.Sum(M.Inverse(b1)));
						}
						else if (n2 == 2 ) 
						{
							v = Data.Value(d,M.Sum(M.Inverse(b2)));
						}
						else 
						{
							err = "错误！运算符 [/+] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [/+] 附近有语法错误";
					}
					break;
				// [r] gives the row count.
				case "r":	//求行数
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = Data.Value(c,1d);
						else if (n1 == 1)	
						{
							v = Data.Value(c,1d);
						}
						else if (n1 == 2 )
						{
							// The upper bound plus 1 is the row count.
							v = Data.Value(c,a2.GetUpperBound(0) + 1d);
						}
						else 
						{
							err = "错误！运算符 [r] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = Data.Value(d,1d);
						else if (n2 == 1) 
						{
							v = Data.Value(d,1d);
						}
						else if (n2 == 2 ) 
						{
							v = Data.Value(d,b2.GetUpperBound(0) + 1d);
						}
						else 
						{
							err = "错误！运算符 [r] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [r] 附近有语法错误";
					}
					break;
				// [c] gives the column count. A sequence counts its length as columns.
				case "c":	//求列数
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					if (n2<0)
					{
						if (n1 == 0) v = Data.Value(c,1d);
						else if (n1 == 1)	
						{
							// A sequence's columns equal its length.
							v = Data.Value(c,a1.Length);
						}
						else if (n1 == 2 )
						{
							v = Data.Value(c,a2.GetUpperBound(1) + 1d);
						}
						else 
						{
							err = "错误！运算符 [r] 附近有语法错误,缺少操作数";
						}
						s = c.ToString()+ "["+si+"]";
					}
					else if (n1 < 0)
					{
						if (n2 == 0) v = Data.Value(d,1d);
						else if (n2 == 1) 
						{
							v = Data.Value(d,b1.Length);
						}
						else if (n2 == 2 ) 
						{
							v = Data.Value(d,b2.GetUpperBound(1) + 1d);
						}
						else 
						{
							err = "错误！运算符 [r] 附近有语法错误,缺少操作数";
						}
						s = "["+si+"]"+ d.ToString();
					}
					else 
					{
						err="错误！运算符 [r] 附近有语法错误";
					}
					break;
				// The patterns below are tried in order, and the first that matches decides the
				// meaning of the text.
				default:
					c=this.geta(i,s);
					d=this.getb(j,s);
					n1=this.Data.Value(c,out a0,out a1,out a2);
					n2=this.Data.Value(d,out b0,out b1,out b2);
					// Matches any operator that starts with '^', or that ends with '^' followed by
					// 1 to 4. The digit after '^' is taken as the sort type for fre. A plain "[^]"
					// uses 1.
					if (System.Text.RegularExpressions.Regex.IsMatch(si,@"^\^|\^[1-4]$")) //^
					{
						m=1;
						// "^3" yields a sort type of 3, and a bare "^" keeps 1.
						if(si.Length>1) m=Convert.ToInt16(si.Substring(1));
						// fre rewrites s itself, so no s assignment follows here.
						v=this.fre(i,j,ref s,si,m);
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^[0-9]+$"))	//i
					{
						// Indices are 1-based. They are clamped to the first and last element
						// rather than rejected, so [0] and [1] both give the first element and an
						// overlarge index gives the last.
						p=Convert.ToInt16(si)-1;
						if (p<0) p=0;
						if (n2<0)	
						{
							if (n1 == 0) 
								v = c;
							else if ( n1==1) 
							{
								// An index past the end is lowered to the last element.
								if (p>=a1.Length)	p=a1.Length-1;	
								v = this.Data.Value(c, a1[p]);
							}
							else if ( n1 == 2)
							{
								// A matrix is flattened with M.Sequence before a single index is
								// applied.
								a1 = M.Sequence(a2);		
								// The matrix is flattened, so index 4 of a 2×2 matrix is its last
								// cell.
								if (p>=a1.Length)	p=a1.Length-1;	
								v = this.Data.Value(c, a1[p]);
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							// Only the left key and the bracket are replaced.
							s = c.ToString()+ "["+si+"]";
						}
						else if (n1<0)
						{
							if (n2 == 0 ) 	
								v = d;
							else if ( n2==1 ) 
							{
								if (p>=b1.Length)	p=b1.Length-1;	
								v = Data.Value(d, b1[p]);
							}
							else if ( n2 == 2 ) 
							{
								a1 = M.Sequence(b2);			
								if (p>=a1.Length)	p=a1.Length-1;	
								v = this.Data.Value(d, a1[p]);
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = "["+si+"]"+ d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^[0-9]+\,[0-9]+$"))//i,j
					{													//矩阵的元素	
						// Reuses j for the comma position. The outer bracket position is no longer
						// needed at this point.
						j=si.IndexOf(',');
						// Substrings on either side of the comma become 0-based row and column.
						p=Convert.ToInt16(si.Substring(0,j)) -1;
						q=Convert.ToInt16(si.Substring(j+1))-1;
						if (p<0) p=0;
						if (q<0) q=0;
						if (n2<0)	
						{
							if (n1 == 2) 
							{
								// Both indices are clamped to the matrix bounds.
								if (p> a2.GetUpperBound(0)) p=a2.GetUpperBound(0);
								if (q> a2.GetUpperBound(1)) q=a2.GetUpperBound(1);
								v=this.Data.Value(c,a2[p,q]);
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,操作数不是矩阵";
							} 
							s = c.ToString()+ "["+si+"]";
						}
						else if (n1<0)
						{
							if (n2 == 2 ) 
							{
								if (p> b2.GetUpperBound(0)) p=b2.GetUpperBound(0);
								if (q> b2.GetUpperBound(1)) q=b2.GetUpperBound(1);
								v=this.Data.Value(d,b2[p,q]);
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,操作数不是矩阵";
							}
							s = "["+si+"]"+ d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^\~.+$"))	//ib-in
					{															//从第b到第n个元素的平均值
						ia=si.Substring(1);
						// The text after '~' is the starting position passed to M.Avg. A start
						// below 1 is raised to 1.
						p=this.ij(ia);	
						if (p<1) p=1;
						if (n2<0)	
						{
							if (n1 == 0 ) 
								v= c;
							else if ( n1==1 ) 
							{
								// M.Avg gets the sequence and the starting position.
								v=Data.Value(c,M.Avg(a1,p));
							}
							else if ( n1 == 2 ) 
							{
								a1=M.Sequence(a2);
								v=Data.Value(c,M.Avg(a1,p));
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = c.ToString()+ "["+si+"]";
						}
						else if (n1<0)
						{
							if (n2 == 0 ) 
								v=d;
							else if ( n2==1 ) 
							{
								v=Data.Value(d,M.Avg(b1,p));
							}
							else if ( n2 == 2 ) 
							{
								a1=M.Sequence(b2);
								v=Data.Value(d,M.Avg(a1,p));
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = "["+si+"]"+ d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^c\w+=c\w+$"))	//j=k
					{
						j=si.IndexOf("=");
						ia=si.Substring(1,j-1);
						p=this.ij(ia);
						// Column names are 1-based in the text, so p is reduced by one.
						if ( p>0 ) p-- ;
						// j+2 skips both the '=' and the 'c' of the second column name.
						ib=si.Substring(j+2);
						q=this.ij(ib);	
						if ( q>0 ) q-- ;
						// Two scalars: the right value's key becomes the result.
						if (n1==0 && n2==0)
						{
							v=d;
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==1 && n2==1)
						{
							if (p>=a1.Length) p=a1.Length-1;
							if (q>=b1.Length) q=b1.Length-1;
							// Element q of the right sequence is written into position p of the
							// left one.
							a1[p]=b1[q];
							v=this.Data.Value(c,a1);
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2==2)
						{
							// For matrices, p and q are column indices. The copy runs over the
							// left matrix's rows.
							if ( p>a2.GetUpperBound(1) ) p=a2.GetUpperBound(1);
							if ( q>b2.GetUpperBound(1) ) q=b2.GetUpperBound(1);
							for (int i1= 0;i1<=a2.GetUpperBound(0);i1++)
								a2[i1,p]=b2[i1,q];
							v=this.Data.Value(c,a2);
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==1 && n2<0)
						{
							// A single sequence with both indices: swap elements p and q.
							if (p>=a1.Length) p=a1.Length-1;
							if (q>=a1.Length) q=a1.Length-1;
							// b0 is reused as the swap temporary.
							b0=a1[p];
							a1[p]=a1[q];
							a1[q]=b0;
							v=this.Data.Value(c,a1);
							s=c.ToString()+"["+si+"]";
						}
						else if (n1==1 && n2==0)
						{
							if (p>=a1.Length) p=a1.Length-1;
							// A scalar on the right is written into element p.
							a1[p]=b0;
							v=this.Data.Value(c,a1);
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2<0)
						{
							if ( p>a2.GetUpperBound(1) ) p=a2.GetUpperBound(1);
							if ( q>a2.GetUpperBound(1) ) q=a2.GetUpperBound(1);
							// A single matrix: columns p and q are swapped row by row.
							for (int i1= 0;i1<=a2.GetUpperBound(0);i1++)
							{
								b0=a2[i1,p];
								a2[i1,p]=a2[i1,q];
								a2[i1,q]=b0;
							}
							v=this.Data.Value(c,a2);
							s=c.ToString()+"["+si+"]";
						}
						else if (n1==2 && n2==0)
						{
							if ( p>a2.GetUpperBound(1) ) p=a2.GetUpperBound(1);
							// A scalar fills every row of column p.
							for (int i1= 0;i1<=a2.GetUpperBound(0);i1++)
								a2[i1,p]=b0;
							v=this.Data.Value(c,a2);
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1<0 && n2==1)
						{
							if ( p>=b1.Length) p=b1.Length-1;
							if ( q>=b1.Length) q=b1.Length-1;
							// The same swap for an operand after the bracket.
							b0=b1[p];
							b1[p]=b1[q];
							b1[q]=b0;
							v=this.Data.Value(d,b1);
							s="["+si+"]"+d.ToString();
						}
						else if (n1<0 && n2==2)
						{
							if ( p>b2.GetUpperBound(1) ) p=b2.GetUpperBound(1);
							if ( q>b2.GetUpperBound(1) ) q=b2.GetUpperBound(1);
							for (int i1= 0;i1<=b2.GetUpperBound(0);i1++)
							{
								b0=b2[i1,p];
								b2[i1,p]=b2[i1,q];
								b2[i1,q]=b0;
							}
							v=this.Data.Value(d,b2);
							s="["+si+"]"+d.ToString();
						}
						else if (n1==0 && n2==1)
						{
							if (q>=b1.Length) q=b1.Length-1;
							// A scalar on the left is replaced by element q of the right sequence.
							a0=b1[q];
							v=this.Data.Value(c,a0);
							s="["+si+"]"+d.ToString();
						}
						else if (n1==0 && n2==2)
						{
							b1=M.Sequence(b2);
							if (q>=b1.Length) q=b1.Length-1;
							a0=b1[q];
							v=this.Data.Value(c,a0);
							s="["+si+"]"+d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,操作数无效";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^c\w+\,.+$"))	//i,jn
					{	//矩阵的列
						j=si.IndexOf(',');
						ia=si.Substring(1,j-1);
						p=this.ij(ia);
						// Only the column index is shifted down by one.
						if ( p>0 ) p-- ;
						ib=si.Substring(j+1);
						q=this.ij(ib);	
						// [cP,Q] passes the column index and the second number Q to M.Col. Only P
						// is shifted to 0-based here.
						if (n2<0)	
						{
							if (n1 == 0 ) 
								v= c;
							else if ( n1==1 ) 
							{
								// M.Col gets the 0-based column and the unshifted second number.
								v=Data.Value(c,M.Col(a1,p,q));
							}
							else if ( n1 == 2 ) 
							{
								v=Data.Value(c,M.Col(a2,p,q));
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = c.ToString()+ "["+si+"]";
						}
						else if (n1<0)
						{
							if (n2 == 0 ) 
								v=d;
							else if ( n2==1 ) 
							{
								v=Data.Value(d,M.Col(b1,p,q));
							}
							else if ( n2 == 2 ) 
							{
								v=Data.Value(d,M.Col(b2,p,q));
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = "["+si+"]"+ d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^c\w+$"))	//j denoted ic
					{
						ia=si.Substring(1);
						// zb is the 0-based column index, clamped below.
						int zb=this.ij(ia) ;
						if (zb>0) zb--;
						if (n2<0)	
						{
							if (n1 == 0 )  
								v= c;
							else if ( n1==1 ) 
							{
								// For a sequence, column P means element P.
								if (zb>=a1.Length) zb=a1.Length-1;
								v=Data.Value(c,a1[zb]);
							}
							else if ( n1 == 2 ) 
							{
								if (zb>a2.GetUpperBound(1)) zb=a2.GetUpperBound(1);
								// M.Col with one index returns that column of the matrix.
								v=Data.Value(c,M.Col(a2,zb));
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = c.ToString()+ "["+si+"]";
						}
						else if (n1<0)
						{
							if (n2 == 0 )  
								v=d;
							else if ( n2==1 ) 
							{
								if (zb>=b1.Length) zb=b1.Length-1;
								v=Data.Value(d,b1[zb]);
							}
							else if ( n2 == 2 ) 
							{
								if (zb>b2.GetUpperBound(1)) zb=b2.GetUpperBound(1);
								v=Data.Value(d,M.Col(b2,zb));
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = "["+si+"]"+ d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^r\w+$"))	//i-denoted ir
					{
						ia=si.Substring(1);
						p=this.ij(ia);
						if (p>0) p--;
						if (n2<0)	
						{
							if (n1 == 0 )  
								v= c;
							else if ( n1==1 ) 
							{
								// A row selector on a sequence returns the sequence unchanged,
								// because a sequence is treated as a single row.
								v=c;
							}
							else if ( n1 == 2 ) 
							{
								if (p>a2.GetUpperBound(0)) p=a2.GetUpperBound(0);
								// M.Row returns row p.
								v=Data.Value(c,M.Row(a2,p));
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = c.ToString()+ "["+si+"]";
						}
						else if (n1<0)
						{
							if (n2 == 0 ) 
								v= d;
							else if ( n2==1 ) 
							{
								v=d;		
							}
							else if ( n2 == 2 ) 
							{
								if (p>b2.GetUpperBound(0)) p=b2.GetUpperBound(0);
								v=Data.Value(d,M.Row(b2,p));
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = "["+si+"]"+ d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^r\w+\,.+$"))	//i,jn
					{															//矩阵的行
						j=si.IndexOf(',');
						ia=si.Substring(1,j-1);
						p=this.ij(ia);
						if (p>0) p--;
						ib=si.Substring(j+1);
						q=this.ij(ib);	
						if (n2<0)	
						{
							if (n1 == 0 ) 
								v= c;
							else if ( n1==1 ) 
							{
								v=c;		
							}
							else if ( n1 == 2 ) 
							{
								// M.Row gets the 0-based row and the unshifted second number.
								v=Data.Value(c,this.M.Row(a2,p,q));
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = c.ToString()+ "["+si+"]";
						}
						else if (n1<0)
						{
							if (n2 == 0 ) 
								v=d;
							else if ( n2==1 ) 
							{
								v=d;		
							}
							else if ( n2 == 2 ) 
							{
								v=Data.Value(d,M.Row(b2,p,q));
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = "["+si+"]"+ d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^r\w+=r\w+$"))	//i-denoted ir
					{
						j=si.IndexOf("=");
						ia=si.Substring(1,j-1);
						p=this.ij(ia);
						if ( p>0 ) p-- ;
						// j+2 skips both '=' and the 'r' of the second row name.
						ib=si.Substring(j+2);
						q=this.ij(ib);	
						if ( q>0 ) q-- ;
						if (n1==2 && n2==2)
						{
							if (p>a2.GetUpperBound(0)) p=a2.GetUpperBound(0);
							if (q>b2.GetUpperBound(0)) q=b2.GetUpperBound(0);
							// Row q of the right matrix overwrites row p of the left, column by
							// column.
							for (int i1=0;i1<=a2.GetUpperBound(1);i1++)
								a2[p,i1]=b2[q,i1];
							v=Data.Value(c,a2);
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2<0)
						{
							if (p>a2.GetUpperBound(0)) p=a2.GetUpperBound(0);
							if (q>a2.GetUpperBound(0)) q=a2.GetUpperBound(0);
							// A single matrix: rows p and q are swapped.
							for (int i1=0;i1<=a2.GetUpperBound(1);i1++)
							{
								b0=a2[p,i1];
								a2[p,i1]=a2[q,i1];
								a2[q,i1]=b0;
							}
							v=Data.Value(c,a2);
							s=c.ToString()+"["+si+"]";
						}
						else if (n1==2 && n2==0)
						{
							if (p>a2.GetUpperBound(0)) p=a2.GetUpperBound(0);
							// A scalar fills every cell of row p.
							for (int i1=0;i1<=a2.GetUpperBound(1);i1++)
								a2[p,i1]=b0;
							v=Data.Value(c,a2);
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2==1)
						{
							if (p>a2.GetUpperBound(0) ) p=a2.GetUpperBound(0);
							// k2 copies only as many entries as both widths allow. With 3 columns
							// and 2 values, only columns 0 and 1 change.
							int k2=Math.Min(a2.GetUpperBound(1),b1.Length-1);
							for (int i1=0;i1<=k2;i1++)
								a2[p,i1]=b1[i1];
							v=Data.Value(c,a2);
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1<0 && n2==2)
						{
							if (p>b2.GetUpperBound(0) ) p=b2.GetUpperBound(0);
							for (int i1=0;i1<=b2.GetUpperBound(1);i1++)
							{
								// Rows p and q of the right-side matrix are swapped.
								b0=b2[p,i1];
								b2[p,i1]=b2[q,i1];
								b2[q,i1]=b0;
							}
							v=Data.Value(d,b2);
							s="["+si+"]"+d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,操作数无效";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^\+r\w+$"))	//+r" 追加行      
					{
						// Substring(2) skips "+r", leaving the row name.
						ia=si.Substring(2);
						p=this.ij(ia);
						if ( p>0 ) p-- ;
						if (n1==2 && n2==2)
						{
							// Row p of the right matrix is appended to the left matrix.
							v=Data.Value(c,M.AddRow(a2,M.Row(b2,p)));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2<0)
						{
							// With no right operand, the left matrix's own row p is appended.
							v=Data.Value(c,M.AddRow(a2,M.Row(a2,p)));
							s=c.ToString()+"["+si+"]";
						}
						else if (n1==2 && n2==0)
						{
							// A scalar is first expanded by M.M into a row of that value, as wide
							// as the matrix.
							v=Data.Value(c,M.AddRow(a2,this.M.M(a2.GetUpperBound(1)+1,b0)));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2==1)
						{
							// A sequence on the right is appended directly as a row.
							v=Data.Value(c,M.AddRow(a2,b1));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1<0 && n2==2)
						{
							v=Data.Value(d,M.AddRow(b2,M.Row(b2,p)));
							s="["+si+"]"+d.ToString();
						}
						else if (n1==1 && n2==1)
						{
							// Two sequences are passed to M.AddRow.
							v=Data.Value(c,M.AddRow(a1,b1));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==1 && n2==2)
						{
							v=Data.Value(c,M.AddRow(a1,M.Row(b2,p)));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,操作数无效";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^\+r$"))	//追加行      
					{
						if (n1==2 && n2==2)
						{
							v=Data.Value(c,this.M.AddRow(a2,b2));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2<0)
						{
							// A lone matrix is appended to itself, which doubles its rows.
							v=Data.Value(c,this.M.AddRow(a2,a2));
							s=c.ToString()+"["+si+"]";
						}
						else if (n1==2 && n2==0)
						{
							v=Data.Value(c,M.AddRow(a2,this.M.M(a2.GetUpperBound(1)+1,b0)));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2==1)
						{
							v=Data.Value(c,M.AddRow(a2,b1));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1<0 && n2==2)
						{
							v=Data.Value(d,this.M.AddRow(b2,b2));
							s="["+si+"]"+d.ToString();
						}
						else if (n1==1 && n2==1)
						{
							v=Data.Value(c,M.AddRow(a1,b1));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==1 && n2==2)
						{
							v=Data.Value(c,M.AddRow(a1,b2));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==1 && n2==0)
						{
							// A scalar on the right is expanded to a row as long as the sequence.
							v=Data.Value(c,M.AddRow(a1,this.M.M(a1.Length,b0)));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==0 && n2==0)
						{
							// Two scalars appended by row become a 2×1 column matrix.
							v=Data.Value(c,new double[2,1]{{a0},{b0}});
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==0 && n2==1)
						{
							// A scalar on the left is expanded to match the sequence before the
							// rows are stacked.
							v=Data.Value(c,M.AddRow(this.M.M(b1.Length,a0),b1));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==0 && n2==2)
						{
							v=Data.Value(c,this.M.AddRow(this.M.M(b2.GetUpperBound(1)+1,a0),b2));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,操作数无效";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^\+c\w+$"))	//+c	追加列
					{
						ia=si.Substring(2);
						p=this.ij(ia);
						if ( p>0 ) p-- ;
						if (n1==2 && n2==2)
						{
							v=Data.Value(c,M.AddCol(a2,this.M.Col(b2,p)));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2<0)
						{
							v=Data.Value(c,M.AddCol(a2,M.Col(a2,p)));
							s=c.ToString()+"["+si+"]";
						}
						else if (n1==2 && n2==0)
						{
							// M.M with rows, 1 and b0 builds one column filled with the scalar.
							v=Data.Value(c,M.AddCol(a2,this.M.M(a2.GetUpperBound(0)+1,1,b0)));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2==1)
						{
							// A sequence is transposed before M.AddCol.
							v=Data.Value(c,M.AddCol(a2,M.Transpose(b1)));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1<0 && n2==2)
						{
							v=Data.Value(d,M.AddCol(b2,M.Col(b2,p)));
							s="["+si+"]"+d.ToString();
						}
						else if (n1==1 && n2==1)
						{
							// Only element p of the right sequence is appended.
							v=Data.Value(c,M.AddCol(a1,new double[1]{b1[p]}));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==1 && n2==2)
						{
							v=Data.Value(c,M.AddCol(a1,M.Sequence(M.Col(b2,p))));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==0 && n2==1)
						{
							// A scalar and element p of the sequence form a two-element result.
							v=Data.Value(c,new double[2]{a0,b1[p]});
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==0 && n2==2)
						{
							v=Data.Value(c,M.AddCol(new double[1]{a0},M.Sequence(M.Col(b2,p))));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,操作数无效";
						}
					}
					else if ( System.Text.RegularExpressions.Regex.IsMatch(si,@"^\+c$"))	//追加列
					{
						if (n1==2 && n2==2)
						{
							v=Data.Value(c,M.AddCol(a2,b2));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2<0)
						{
							// A lone matrix is appended to itself, which doubles its columns.
							v=Data.Value(c,M.AddCol(a2,a2));
							s=c.ToString()+"["+si+"]";
						}
						else if (n1==2 && n2==0)
						{
							v=Data.Value(c,M.AddCol(a2,this.M.M(a2.GetUpperBound(0)+1,1,b0)));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==2 && n2==1)
						{
							v=Data.Value(c,M.AddCol(a2,M.Transpose(b1)));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1<0 && n2==2)
						{
							v=Data.Value(d,M.AddCol(b2,b2));
							s="["+si+"]"+d.ToString();
						}
						else if (n1==1 && n2==1)
						{
							v=Data.Value(c,M.AddCol(a1,b1));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==1 && n2==2)
						{
							// A matrix is flattened before being added to a sequence.
							v=Data.Value(c,M.AddCol(a1,M.Sequence(b2)));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==0 && n2==1)
						{
							v=Data.Value(c,M.AddCol(new double[1]{a0},b1));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else if (n1==0 && n2==2)
						{
							// A scalar is expanded to a one-column matrix as tall as the right
							// matrix.
							v=Data.Value(c,M.AddCol(this.M.M(b2.GetUpperBound(0)+1,1,a0),b2));
							s=c.ToString()+"["+si+"]"+d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,操作数无效";
						}
					}
					else if (si.IndexOf(',')>=0)
					{
						j=si.IndexOf(',');
						ia=si.Substring(0,j);
						ib=si.Substring(j+1);
						// ij evaluates each part, which allows something like [1+1,2].
						p=this.ij(ia);
						if ( p>0 ) p-- ;
						q=this.ij(ib);	
						if ( q>0 ) q-- ;
						if (n2<0)	
						{
							if (n1 == 2) 
							{
								if (p> a2.GetUpperBound(0)) p=a2.GetUpperBound(0);
								if (q> a2.GetUpperBound(1)) q=a2.GetUpperBound(1);
								v=this.Data.Value(c,a2[p,q]);
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,操作数不是矩阵";
							} 
							s = c.ToString()+ "["+si+"]";
						}
						else if (n1<0)
						{
							if (n2 == 2 ) 
							{
								if (p> b2.GetUpperBound(0)) p=b2.GetUpperBound(0);
								if (q> b2.GetUpperBound(1)) q=b2.GetUpperBound(1);
								v=this.Data.Value(d,b2[p,q]);
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,操作数不是矩阵";
							}
							s = "["+si+"]"+ d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
						}
					}
					else 
					{		//单独一个索引的情况，称为索引的简写
						// ij returns 0 for a failed expression, so the first element is chosen.
						p=this.ij(si);
						if (p>0) p--;
						if (n2<0)	
						{
							if (n1 == 0 ) 
								v = c;
							else if ( n1==1 ) 
							{
								if (p>=a1.Length) p=a1.Length-1;	
								v = this.Data.Value(c, a1[p]);
							}
							else if ( n1 == 2)
							{
								a1 = M.Sequence(a2);		
								if (p>=a1.Length) p=a1.Length-1;	
								v = this.Data.Value(c, a1[p]);
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = c.ToString()+ "["+si+"]";
						}
						else if (n1<0)
						{
							if (n2 == 0 ) 	
								v = d;
							else if ( n2==1 ) 
							{
								if (p>=b1.Length) p=b1.Length-1;	
								v = Data.Value(d, b1[p]);
							}
							else if ( n2 == 2 ) 
							{
								a1 = M.Sequence(b2);			
								if (p>=a1.Length) p=a1.Length-1;	
								v = this.Data.Value(d, a1[p]);
							}
							else 
							{
								err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
							}
							s = "["+si+"]"+ d.ToString();
						}
						else 
						{
							err = "错误！运算符 [" + si + "] 附近有语法错误,缺少操作数";
						}
					}
					break;
			}
			return v;
		}
		
		/// <summary>
		/// Converts an index text to a non-negative integer. Plain digits are parsed directly.
		/// Anything else is evaluated as a formula by a nested Operation sharing datatmp, and the
		/// scalar result is floored. Failure or a non-scalar result gives 0.
		/// </summary>
		private int ij(string s)
		{
			// c stays 0 when neither parsing nor evaluation yields a scalar.
			int c=0;
			try
			{
				// Negative text such as "-3" parses, but it is clamped to 0.
				c=Convert.ToInt16(s); if (c<0) c=0;
			}
			catch
			{
				// Anything that is not an Int16 literal is evaluated as a formula by a nested
				// Operation.
				Operation op=new Operation();
				op.DataTmp=datatmp;
				// A negative return means the nested evaluation failed, and c stays 0.
				int x = op.Calculation(ref s);
				if ( x >= 0 )
				{
					double value;
					// Reads the nested result as a scalar. A return of 0 means it is a scalar.
					x=op.Exp.Data.Value(out value);
					if (x==0)
					{
						// Floored, so 2.7 becomes 2.
						c = Convert.ToInt16(Math.Floor(value));
						if (c<0) c=0;
					}
				}
			}
			return c;
		}
		/// <summary>
		/// Running product from a to b in either direction, skipping the factor 0. (3,5) gives
		/// 3·4·5 = 60 and (5,1) gives 120. Equal bounds return a·b, so (4,4) gives 16. A starting
		/// value of 0 becomes 1 when counting up and -1 when counting down.
		/// </summary>
		private double factorial(double a,double b)	//连续乘积
		{
			// product starts at a, so a is always a factor.
			double product = a;
			double i;
			if ( a < b )
			{
				// Starting at 0 counting up gives 1·(a+1)·…·b. For (0,3): 1·1·2·3 = 6.
				if ( product == 0 ) product = 1;
				for (i = a + 1; i <= b; i++)
				{
					if (i != 0) product *= i;
				}
			}
			else if ( a > b )
			{
				// Starting at 0 counting down gives -1 first. For (0,-3): -1·-1·-2·-3 = 6.
				if ( product == 0 ) product = -1;
				for (i = a - 1; i >= b; i--)
				{
					if(i != 0) product *= i;
				}
			}
			else
			{
				product = a * b ;
			}
			return product;
		}
		/// <summary>
		/// Running sum from a to b in either direction: (1,4) gives 10. Equal bounds return a+b, so
		/// (3,3) gives 6.
		/// </summary>
		private double summation(double a,double b)	//求和
		{
			// sum starts at 0. Each branch sets it before use.
			double sum=0,i=0;
			if ( a < b )
			{
				sum = a;
				// Steps of 1 from a+1, so (2.5,5) sums 2.5+3.5+4.5 = 10.5.
				for (i = a + 1; i <= b; i++)
				{
					sum += i;
				}
			}
			else if ( a > b )
			{
				sum=a;
				for (i = a - 1; i >= b; i--)
				{
					sum += i;
				}
			}
			else
			{
				// Equal bounds add the two.
				sum = a + b;
			}
			return sum;
		}
		/// <summary>
		/// Frequency table for the [^] operators. SortType is passed through to M.Frequency. A lone
		/// scalar becomes the pair {value, SortType} and is stored under a new key.
		/// </summary>
		private int fre(int i,int j,ref string s,string op,int SortType)
		{
			// a and b are keys, and c and d the operand kinds.
			int a,b,c,d;
			int n=-1;
			a=this.geta(i,s);
			b=this.getb(j,s);
			double x,y;
			double[] a1;double[,]a2;
			c=this.Data.Value(a,out x,out a1,out a2);
			double[] b1;double[,]b2;
			d=this.Data.Value(b,out y,out b1,out b2);
			// Only a left operand is present.
			if (d<0) 
			{
				if(c == 0)
					n=this.Data.Value(new double[2]{x,SortType});
				else if(c == 1)
				{
					b2=M.Frequency(a1,SortType);
					// The frequency table replaces the sequence under key a.
					n=this.Data.Value(a,b2);
				}
				else if(c == 2)
				{
					b2=M.Frequency(a2,SortType);
					n=this.Data.Value(a,b2);
				}
				else 
				{
					err="错误！运算符 ["+op+"] 附近有语法错误,后缺少操作数";
				}
				// s becomes the text to replace, with no right key.
				s = a.ToString()+ "["+op+"]";
			}
			else if (c<0)
			{	if(d == 0)
					n=this.Data.Value(new double[2]{y,SortType});
				else if(d == 1)
				{
					// Right-side operand: the same paths as above, stored under b.
					b2=M.Frequency(b1,SortType);
					n=this.Data.Value(b,b2);
				}
				else if(d == 2)
				{
					a2=M.Frequency(b2,SortType);
					n=this.Data.Value(b,a2);
				}
				else 
				{
					err="错误！运算符 ["+op+"] 附近有语法错误,后缺少操作数";
				}
				// The replaced text is the bracket followed by the right key.
				s = "["+op+"]"+ b.ToString();
			}
			else 
			{
				err="错误！运算符 ["+op+"] 附近有语法错误";
			}
				return n;
		}
		/// <summary>
		/// Sample variance of the single present operand, returned through rs. Dividing by n-1
		/// means one element gives 0/0. The scalar case returns the value itself.
		/// </summary>
		private bool sqv(int i,int j,ref string s,string op,ref double rs)
		{
			// Keys on each side of the bracket.
			int a=this.geta(i,s);
			int b=this.getb(j,s);
			int n1,n2;
			double x,y;
			double[] a1,b1;double[,]a2,b2;
			n1=this.Data.Value(a,out x,out a1,out a2);
			n2=this.Data.Value(b,out y,out b1,out b2);
			// Only a left operand is present.
			if (n2<0) 
			{
				// A scalar's result is the scalar itself, not a variance.
				if(n1 == 0) rs=x;
				else if(n1 == 1)
				{
					x = M.Sum(a1) / a1.Length;
					// rs is reset before summing, in this branch only.
					rs=0;
					foreach(double xi in a1)
					{
						rs+=Math.Pow((xi - x), 2);
					}
					// Divided by count minus one. For 2, 4, 6: 8/2 = 4.
					rs=rs / (a1.Length - 1);
				}
				else if(n1 == 2)
				{
					x = M.Sum(a2) / a2.Length;
					foreach(double xi in a2)
					{
						rs+=Math.Pow((xi - x), 2);
					}
					rs=rs / (a2.Length - 1);
				}
				else 
				{
					err="错误！运算符 ["+op+"] 附近有语法错误,缺少操作数";
					return false;
				}
				// The replaced text holds only the left key and operator.
				s = a.ToString()+ "["+op+"]";
			}
			else if (n1<0)
			{
				// A right-side scalar is returned as it is.
				if(n2 == 0) rs =y;
				else if(n2 == 1)
				{
					x = M.Sum(b1) / b1.Length;
					foreach(double xi in b1)
					{
						rs+=Math.Pow((xi - x), 2);
					}
					rs=rs / (b1.Length - 1);
				}
				else if(n2 == 2)
				{
					x = M.Sum(b2) / b2.Length;
					foreach(double xi in b2)
					{
						rs+=Math.Pow((xi - x), 2);
					}
					rs=rs / (b2.Length - 1);
				}
				else 
				{
					err="错误！运算符 ["+op+"] 附近有语法错误,缺少操作数";
					return false;
				}
				s = "["+op+"]"+ b.ToString();
			}
			else 
			{
				err="错误！运算符 ["+op+"] 附近有语法错误,缺少操作数";
				return false;
			}
			// true means rs holds the result and s the text to replace.
			return true;
		}
		/// <summary>
		/// Reads the integer key that ends just before start. It walks left to the nearest operator
		/// character; characters not in that set, such as letters, are passed over. The result is
		/// -1 when there is no text or it does not begin with a digit.
		/// </summary>
		protected int geta(int start, string s)
		{
			// i walks left from start. start is the operator position, so the key ends just before
			// it.
			int i = start;
			int n = -1;
			if (i >= 0)
			{
				// Characters that end a key. Digits and anything not listed are passed over.
				string si = "+/*-\\|()&^%$#@!~`,;:<>[]{}=";
				// Stops at index 0 without moving past it, so a key at the start of the text is
				// read whole.
				while (i > 0)
				{
					i--;
					// char.IsNumber also accepts non-ASCII digit characters.
					if (!char.IsNumber(s, i))
					{
						if (si.IndexOf(s[i]) >= 0 )
						{
							// Moves back past the delimiter to the key's first character. For
							// "3*12+4" with start 4, i ends at 2.
							i ++;
							break;
						}
					}
				}
				// i < start means at least one character lies between the delimiter and the
				// operator.
				if (i < start)
				{
					// The key text, "12" in the example.
					string sub = s.Substring(i, start - i);
					if (char.IsNumber(sub, 0))
					{
						// The text is known to start with a digit. Convert.ToInt32 parses the
						// rest.
						n = Convert.ToInt32(sub);
					}
				}
			}
			return n;
		}
		/// <summary>
		/// Reads the integer key that begins just after start, up to the next operator character.
		/// The result is -1 when nothing numeric follows.
		/// </summary>
		protected int getb(int start, string s)
		{
			// The same delimiter set as geta.
			string si = "+/*-\\|()&^%$#@!~`,;:<>[]{}=";
			int len = s.Length;
			// Skips the operator character itself.
			start ++;
			int i = start;
			int n = -1;
			if (i < len)
			{
				// Walks right until a delimiter. For "3*12+4" from start 2, it stops at 4.
				while (i < len )
				{
					if (!char.IsNumber(s[i]))
					{
						// Non-delimiters, such as letters, are passed over.
						if  (si.IndexOf(s[i]) >= 0)
						{
							break;
						}
					}
					i++;
				}
				// At least one character lies before the delimiter.
				if (i > start)
				{
					string sub = s.Substring(start, i - start);
					// Only text that starts with a digit is parsed, so a following sign or bracket
					// gives -1.
					if (char.IsNumber(sub, 0))
					{
						n = Convert.ToInt32(sub);
					}
				}
			}
			return n;
		}
	}
}
