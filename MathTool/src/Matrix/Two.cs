/*
 * Provides operations on rectangular double[,] arrays, built on the one-dimensional routines of
 * the base class One: parsing from text, whole, row and column totals, slicing and stacking,
 * reshaping, element-wise maps, determinant and inverse, sorting and grouping. The class has no
 * fields, so each method works only on the arrays it is given. Apart from ABS, no method writes to
 * its input arrays. Sequence flattens an array in row-major order and links the two levels: the
 * pair operations, Frequency and the AC family flatten their inputs and pass them to the base
 * class, and Mat builds its mixed one- and two-dimensional overloads on the same path. The slice
 * methods clamp only an index past the end; the other accessors index directly and throw when an
 * index is out of range.
 */
using System;
using System.Collections.Generic;

namespace Matrix
{
    /// <summary>
    /// 双数组处理对象
    /// </summary>
    public class Two : One
    {
        /// <summary>
        /// 多格式数据转双数组
        /// </summary>
        /// <param name="s">多格式字符</param>
        /// <returns></returns>
        public double[,] ToArray(string s)
        {
            // Rows are separated by ';' and values within a row by ','. The array is as wide as
            // the longest row, and shorter rows keep 0 in their missing cells; for example "1,2;3"
            // gives [[1,2],[3,0]].
            string[] aS = s.Split(';');
            int iR = aS.Length, cR = 0, iC, i, k;
            //寻合适多列
            for (i = 0; i < iR; i++)
            {
                // The first pass only measures: cR ends as the largest field count of any row, so
                // the array can be allocated once before any parsing.
                string[] sj = aS[i].Split(',');
                iC = sj.Length;
                if (cR < iC) cR = iC;
            }
            double[,] DD = new double[iR, cR];
            for (i = 0; i < iR; i++)
            {
                string[] sj = aS[i].Split(',');
                for (k = 0; k < sj.Length; k++)
                {
                    DD[i, k] = Convert.ToDouble(sj[k]);
                }
            }
            return DD;
        }

        /// <summary>
        /// 取值
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="Row">行数下标</param>
        /// <param name="Col">列数下标</param>
        /// <returns></returns>
        public double Value(double[,] DD,int Row,int Col)
        {
            // There is no bounds check: an index outside the array throws
            // IndexOutOfRangeException.
            return DD[Row, Col];
        }

        /// <summary>
        /// 求和
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double Sum(double[,] DD)
        {
            double Di = 0;
            // foreach on a rectangular array visits every cell, so this is the total of all
            // values; an array with no elements gives 0.
            foreach (double d in DD) { Di += d; }
            return Di;
        }

        /// <summary>
        /// 行求和
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iRow">行数下标</param>
        /// <returns></returns>
        public double SumRow(double[,] DD,int iRow)
        {
            double Di = 0; 
            // GetUpperBound(1) is the last column index, so the loop covers columns 0 through j of
            // row iRow.
            int j = DD.GetUpperBound(1);

            for (int i = 0; i <= j; i++)
            {
                Di += DD[iRow, i];
            }
            return Di;
        }

        /// <summary>
        /// 列求合
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iCol">列数下标</param>
        /// <returns></returns>
        public double SumCol(double[,] DD,int iCol)
        {
            double Di = 0;
            // GetUpperBound(0) is the last row index, so the loop walks down every row of column
            // iCol.
            int j = DD.GetUpperBound(0);

            for (int i = 0; i <= j; i++)
            {
                Di += DD[i, iCol];
            }
            return Di;
        }

        /// <summary>
        /// 序列和
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double DigitSum(double[,] DD)
        {
            double Di = 0;
            foreach (double dX in DD)
            {
                // Values below 10, including every negative value, are added whole. Larger values
                // add only the last character of their default string form, parsed back; for
                // example 123 adds 3, while 7 adds 7.
                Di += (dX < 10) ? dX : Convert.ToDouble(dX.ToString().Substring(dX.ToString().Length - 1));
            }
            return Di;
        }

        /// <summary>
        /// 行序列和
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iRow">行数下标</param>
        /// <returns></returns>
        public double DigitRowSum(double[,] DD, int iRow)
        {
            double Di = 0; double dX;
            int j = DD.GetUpperBound(1);

            for (int i = 0; i <= j; i++)
            {
                dX = DD[iRow, i];
                // Applies the same digit rule as DigitSum, but only to row iRow.
                Di += (dX < 10) ? dX : Convert.ToDouble(dX.ToString().Substring(dX.ToString().Length - 1));
            }
            return Di;
        }

        /// <summary>
        /// 列序列和
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iCol">列数下标</param>
        /// <returns></returns>
        public double DigitColSum(double[,] DD, int iCol)
        {
            double Di = 0; double dX;
            int j = DD.GetUpperBound(0);

            for (int i = 0; i <= j; i++)
            {
                dX = DD[i, iCol];
                // Applies the same digit rule as DigitSum, but only down column iCol.
                Di += (dX < 10) ? dX : Convert.ToDouble(dX.ToString().Substring(dX.ToString().Length - 1));
            }
            return Di;
        }

        /// <summary>
        /// 乘积
        /// </summary>
        /// <param name="DD"></param>
        /// <returns></returns>
        public double Mul(double[,] DD)
        {
            // The product starts at 1, so an empty array yields 1, and a single 0 anywhere makes
            // the product 0.
            double Di = 1;
            foreach (double d in DD)
            {
                Di *= d;
            }
            return Di;
        }

        /// <summary>
        /// 行乘积
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iRow">行数下标</param>
        /// <returns></returns>
        public double MulRow(double[,] DD, int iRow)
        {
            // This is the product across row iRow, with the same starting value of 1 as Mul.
            double Di = 1;
            int j = DD.GetUpperBound(1);

            for (int i = 0; i <= j; i++)
            {
                Di *= DD[iRow, i];
            }
            return Di;
        }

        /// <summary>
        /// 列乘积
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iCol">列数下标</param>
        /// <returns></returns>
        public double MulCol(double[,] DD, int iCol)
        {
            double Di = 1;
            int j = DD.GetUpperBound(0);
            for (int i = 0; i <= j; i++)
            {
                Di *= DD[i,iCol];
            }
            return Di;
        }

        /// <summary>
        /// 矩阵行列式
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double ABS(double[,] DD)
        {
            // Computes the determinant by reducing to upper triangular form and multiplying the
            // diagonal. It reads only GetUpperBound(0), so DD is taken as square. It overwrites DD
            // with the reduced matrix, so a caller that needs the original must pass a copy.
            double Dx = 0;
            int C = DD.GetUpperBound(0);
            int i, j, k;
            bool IS;

            // In this first pass, each zero on the diagonal gets another row added to its row, one
            // that is nonzero in the same column. Adding one row to another leaves the determinant
            // unchanged.
            for (i = 0; i <= C; i++)
            {
                if (DD[i, i] == 0)
                {
                    IS = false;
                    // j runs from the last row upward and skips i, so the first hit is the lowest
                    // other row with a nonzero in column i.
                    for (j = C; j >= 0; j--)
                    {
                        if (j != i && DD[j, i] != 0)
                        {
                            IS = true;
                            break;
                        }
                    }
                    if (IS)
                    {
                        for (k = 0; k <= C; k++)
                        {
                            DD[i, k] += DD[j, k];
                        }
                    }
                    else
                    {
                        // No other row has a nonzero in column i, and DD[i,i] is 0, so the whole
                        // column is zero and the determinant is 0.
                        return 0;
                    }
                }
            }
            // Forward elimination without pivoting. It divides by DD[k,k]; a pivot that becomes 0
            // during elimination is fixed the same way from a lower row, which leaves the columns
            // before k at 0. If no lower row has a nonzero there, nothing below is divided.
            for (k = 0; k < C; k++)
            {
                for (j = k + 1; j <= C && DD[k, k] == 0; j++)
                    if (DD[j, k] != 0)
                        for (i = k; i <= C; i++)
                            DD[k, i] += DD[j, i];
                for (i = k + 1; i <= C; i++)
                {
                    if (DD[i, k] != 0)
                    {
                        // Dx is the multiple of pivot row k that clears DD[i,k]. For [[2,1],[4,3]]
                        // it is 4/2 = 2, which turns row 1 into [0,1]. Rows that are already 0 in
                        // column k are skipped.
                        Dx = DD[i, k] / DD[k, k];
                        for (j = k; j <= C; j++)
                        {
                            DD[i, j] -= DD[k, j] * Dx;
                        }
                    }
                }
            }
            // The determinant is the product of the diagonal of the triangular result; for the
            // example above that is 2*1 = 2. Any zero on the diagonal returns 0 at once.
            Dx = 1;
            for (k = 0; k <= C; k++)
                if (DD[k, k] != 0)
                    Dx *= DD[k, k];
                else return 0;

            return Dx;
        }

        /// <summary>
        /// 绝对值可计算矩阵
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double[,] Abs(double[,] DD)
        {
            int i, j;
            int R = DD.GetUpperBound(0);
            int C = DD.GetUpperBound(1);

            double[,] DX = new double[R + 1, C + 1];
            for (i = 0; i <= R; i++)
            {
                j = 0;
                while (j <= C)
                {
                    DX[i, j] = Math.Abs(DD[i, j]);
                    j++;
                }
            }
            return DX;
        }

        /// <summary>
        /// 逆矩阵
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="DV">显示数组</param>
        /// <returns></returns>
        public bool Dinv(double[,] DD, out double[,] DV)
        {
            // Performs Gauss-Jordan inversion with full pivoting, in place on a clone, so DD
            // itself is never changed. IS[k] and JS[k] record which row and which column were
            // swapped into position (k,k) at step k. DD is taken as square with n rows.
            int n = DD.GetUpperBound(0) + 1;
            int[] IS = new int[n];
            int[] JS = new int[n];
            DV = (double[,])DD.Clone();

            double t;
            int k = 0, i, j;
            for (; k < n; k++)
            {
                t = 0;
                // The pivot search scans the remaining lower-right block for the entry of largest
                // magnitude. On ties, the first one found in row-major order is kept.
                for (i = k; i < n; i++)
                    for (j = k; j < n; j++)
                    {
                        if (Math.Abs(DV[i, j]) > t)
                        {
                            t = Math.Abs(DV[i, j]);
                            IS[k] = i;
                            JS[k] = j;
                        }
                    }
                // Every remaining entry is 0, so there is no inverse. DV is left partly reduced
                // and false is returned.
                if (t == 0)
                {
                    return false;
                }
                if (IS[k] != k)
                {
                    j = 0;
                    while (j < n)
                    {
                        t = DV[k, j];
                        DV[k, j] = DV[IS[k], j];
                        DV[IS[k], j] = t;
                        j++;
                    }
                }
                if (JS[k] != k)
                {
                    i = 0;
                    while (i < n)
                    {
                        t = DV[i, k];
                        DV[i, k] = DV[i, JS[k]];
                        DV[i, JS[k]] = t;
                        i++;
                    }
                }
                // From here to the end of the step, the pivot becomes its reciprocal and the rest
                // of the pivot row is scaled by it. The other cells are then reduced, and last the
                // rest of the pivot column is scaled by minus the reciprocal.
                DV[k, k] = 1 / DV[k, k];
                j = 0;
                for (; j < n; j++)
                {
                    if (j != k)
                    {
                        DV[k, j] *= DV[k, k];
                    }
                }
                i = 0;
                for (; i < n; i++)
                {
                    if (i != k)
                    {
                        j = 0;
                        for (; j < n; j++)
                            if (j != k)
                            {
                                // This reads DV[k,j], already scaled above, and DV[i,k], not yet
                                // scaled. That is why the column scaling has to come after this
                                // loop.
                                DV[i, j] -= DV[i, k] * DV[k, j];
                            }
                    }
                }
                i = 0;
                for (; i < n; i++)
                {
                    if (i != k)
                    {
                        DV[i, k] *= -DV[k, k];
                    }

                }
            }
            // Swaps are undone in reverse order of step, and crosswise: a column swap of the input
            // becomes a row swap of the inverse, and a row swap becomes a column swap. Trace for
            // [[4,7],[2,6]]: step 0 pivots on 7 (JS[0]=1) and the reduction yields
            // [[-0.2,0.4],[0.6,-0.7]]. Swapping rows 0 and 1 here then gives
            // [[0.6,-0.7],[-0.2,0.4]], the inverse.
            k = n - 1;
            for (; k >= 0; k--)
            {
                j = 0;
                for (; j < n; j++)
                {
                    if (JS[k] != k)
                    {
                        t = DV[k, j];
                        DV[k, j] = DV[JS[k], j];
                        DV[JS[k], j] = t;
                    }
                }
                i = 0;
                for (; i < n; i++)
                {
                    if (IS[k] != k)
                    {
                        t = DV[i, k];
                        DV[i, k] = DV[i, IS[k]];
                        DV[i, IS[k]] = t;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 自由数组
        /// </summary>
        /// <param name="Row">行数</param>
        /// <param name="Col">列数</param>
        /// <param name="Value">赋值</param>
        /// <returns></returns>
        public double[,] M(int Row, int Col, double Value)
        {
            // Row and Col below 1 are raised to 1, so the result always has at least one cell, and
            // every cell holds Value.
            if (Row < 1) Row = 1;
            if (Col < 1) Col = 1;
            double[,] DD = new double[Row, Col];
            for (int i = 0; i < Row; i++)
            {
                int j = 0;
                while (j < Col)
                {
                    DD[i, j] = Value;
                    j++;
                }
            }
            return DD;
        }

        /// <summary>
        /// 取一维行数组
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iRow">行数下标</param>
        /// <returns></returns>
        public double[] Row(double[,] DD, int iRow)
        {
            // The result length is the column count. Only an iRow past the last row is clamped, to
            // the last row; a negative iRow still throws.
            int iCol = DD.GetUpperBound(1) + 1;
            double[] DD1 = new double[iCol];
            if (iRow > DD.GetUpperBound(0))
                iRow = DD.GetUpperBound(0);

            for (int i = 0; i < iCol; i++)
            {
                DD1[i] = DD[iRow, i];
            }
            return DD1;
        }

        /// <summary>
        /// 取多行数组
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="RowStart">起始行</param>
        /// <param name="Len">新数组尺寸</param>
        /// <returns></returns>
        public double[,] Row(double[,] DD, int RowStart, int Len)
        {
            if (RowStart > DD.GetUpperBound(0))
                RowStart = DD.GetUpperBound(0);

            // i is the number of rows from RowStart to the end. Len 0 takes all of them, and a
            // larger Len is cut down to fit; for example, 5 rows with RowStart 3 and Len 10 give
            // Len 2, which copies rows 3 and 4.
            int i = DD.GetUpperBound(0) - RowStart + 1;
            if (Len == 0) Len = i; else Len = Math.Min(Len, i);
            int iCol = DD.GetUpperBound(1) + 1;
            double[,] DD1 = new double[Len, iCol];
            int k = 0, j;
            for (i = RowStart; i < RowStart + Len; i++)
            {
                j = 0;
                while (j < iCol)
                {
                    DD1[k, j] = DD[i, j];
                    j++;
                }
                k++;
            }
            return DD1;
        }

        /// <summary>
        /// 行组合
        /// </summary>
        /// <param name="D1">前面数组</param>
        /// <param name="D2">后面数组</param>
        /// <returns></returns>
        public double[,] AddRow(double[,] D1, double[,] D2)
        {
            // Stacks D1 above D2. The width is the wider of the two, so the narrower array's rows
            // are padded with 0 on the right; for example, a 2x3 array over a 1x2 array gives a
            // 3x3 result whose last row is [a,b,0].
            int iRow = D1.GetUpperBound(0) + 1;
            int jRow = D2.GetUpperBound(0) + 1;
            int iCol = D1.GetUpperBound(1) + 1;
            int jCol = D2.GetUpperBound(1) + 1;
            int rRow = iRow + jRow;
            int rCol = Math.Max(iCol, jCol);
            double[,] DD = new double[rRow, rCol];
            int k = 0, i, j;
            for (i = 0; i < iRow; i++)
            {
                j = 0;
                while (j < iCol)
                {
                    DD[k, j] = D1[i, j];
                    j++;
                }
                k++;
            }
            i = 0;
            for (; i < jRow; i++)
            {
                j = 0;
                while (j < jCol)
                {
                    DD[k, j] = D2[i, j];
                    j++;
                }
                k++;
            }
            return DD;
        }

        /// <summary>
        /// 行组合
        /// </summary>
        /// <param name="D1">前面数组</param>
        /// <param name="D2">后面数组</param>
        /// <returns></returns>
        public double[,] AddRow(double[,] D1, double[] D2)
        {
            // Appends D2 as one extra last row, padded with 0 if it is shorter than D1's width. If
            // D2 is longer, D1's rows are padded instead.
            int iRow = D1.GetUpperBound(0) + 1;
            int iCol = D1.GetUpperBound(1) + 1;
            int rRow = iRow + 1;
            int rCol = Math.Max(iCol, D2.Length);
            double[,] DD = new double[rRow, rCol];
            int k = 0, i, j;
            for (i = 0; i < iRow; i++)
            {
                j = 0;
                while (j < iCol)
                {
                    DD[k, j] = D1[i, j];
                    j++;
                }
                k++;
            }
            j = 0;
            while (j < D2.Length)
            {
                DD[k, j] = D2[j];
                j++;
            }
            return DD;
        }

        /// <summary>
        /// 行组合
        /// </summary>
        /// <param name="D1">前面数组</param>
        /// <param name="D2">后面数组</param>
        /// <returns></returns>
        public double[,] AddRow(double[] D1, double[,] D2)
        {
            // Mirrors the previous overload: D1 becomes the first row and the rows of D2 follow,
            // with the same zero padding to the wider width.
            int iRow = D2.GetUpperBound(0) + 1;
            int iCol = D2.GetUpperBound(1) + 1;
            int rRow = iRow + 1;
            int rCol = Math.Max(iCol, D1.Length);
            double[,] DD = new double[rRow, rCol];
            int k = 0, i, j;
            j = 0;
            while (j < D1.Length)
            {
                DD[k, j] = D1[j];
                j++;
            }
            k++;
            for (i = 0; i < iRow; i++)
            {
                j = 0;
                while (j < iCol)
                {
                    DD[k, j] = D2[i,j];
                    j++;
                }
                k++;
            }
            return DD;
        }

        /// <summary>
        /// 取一维列数组
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iCol">列数</param>
        /// <returns></returns>
        public double[,] Col(double[,] DD, int iCol)
        {
            // Unlike Row, this returns the single column as an n x 1 two-dimensional array. An
            // iCol past the last column is clamped to the last column.
            int iRow = DD.GetUpperBound(0) + 1;
            double[,] DD1 = new double[iRow, 1];
            if (iCol > DD.GetUpperBound(1))
                iCol = DD.GetUpperBound(1);

            for (int i = 0; i < iRow; i++)
            {
                DD1[i, 0] = DD[i, iCol];
            }
            return DD1;
        }

        /// <summary>
        /// 取多列数组
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="ColStart">起始列</param>
        /// <param name="Len">新数组尺寸</param>
        /// <returns></returns>
        public double[,] Col(double[,] DD, int ColStart, int Len)
        {
            if (ColStart > DD.GetUpperBound(1))
                ColStart = DD.GetUpperBound(1);

            // Uses the same length rule as the row-range Row overload, applied to columns. Len 0
            // takes every column from ColStart, and a larger Len is cut to the columns that
            // remain.
            int i = DD.GetUpperBound(1) - ColStart + 1;
            if (Len == 0) Len = i; else Len = Math.Min(Len, i);
            int iRow = DD.GetUpperBound(0) + 1;
            int ColEnd = ColStart + Len;
            double[,] DD1 = new double[iRow, Len];
            for (i = 0; i < iRow; i ++)
            {
                int k = 0;
                for (int j = ColStart; j < ColEnd; j++)
                {
                    DD1[i, k] = DD[i, j];
                    k++;
                }
            }            
            return DD1;
        }

        /// <summary>
        /// 矩阵列组合
        /// </summary>
        /// <param name="D1">前面数组</param>
        /// <param name="D2">后面数组</param>
        /// <returns></returns>
        public double[,] AddCol(double[,] D1, double[,] D2)
        {
            // Places D2 to the right of D1. The result has the taller array's row count and the
            // sum of both widths; cells where the shorter array has no row stay 0.
            int iRow = D1.GetUpperBound(0) + 1;
            int jRow = D2.GetUpperBound(0) + 1;
            int iCol = D1.GetUpperBound(1) + 1;
            int jCol = D2.GetUpperBound(1) + 1;
            int rRow = Math.Max(iRow, jRow);
            int rCol = iCol + jCol;
            int x = Math.Min(iRow, jRow);
            double[,] DD = new double[rRow, rCol];
            int i = 0, j, k;
            // For rows present in both arrays, D1's columns are written first and then D2's, with
            // j as the running output column.
            for (; i < x; i++)
            {
                j = 0;
                for (k = 0; k < iCol; k++)
                {
                    DD[i, j] = D1[i, k];
                    j++;
                }
                k = 0;
                for (; k < jCol; k++)
                {
                    DD[i, j] = D2[i, k];
                    j++;
                }
            }
            // Leftover rows come from whichever array is taller. D2's leftover rows start at
            // column iCol, so they stay under D2's columns. When the row counts are equal, the
            // else loop runs zero times.
            if (iRow > jRow)
            {
                i = jRow;
                for (; i < iRow; i++)
                {
                    j = 0;
                    for (k = 0; k < iCol; k++)
                    {
                        DD[i, j] = D1[i, k];
                        j++;
                    }
                }
            }
            else
            {
                i = iRow;
                for (; i < jRow; i++)
                {
                    j = iCol;
                    for (k = 0; k < jCol; k++)
                    {
                        DD[i, j] = D2[i, k];
                        j++;
                    }
                }
            }
            return DD;
        }

        /// <summary>
        /// 矩阵顺序数组
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double[] Sequence(double[,] DD)
        {
            // C# foreach over a rectangular array goes in row-major order, last index fastest, so
            // [[1,2],[3,4]] becomes [1,2,3,4]. Every flattening method in this class depends on
            // that order.
            double[] DX = new double[DD.Length];
            int i = 0; 
            foreach (double d in DD)
            {
                DX[i] = d;
                i++;
            }
            return DX;
        }

        /// <summary>
        /// 转置矩阵
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double[,] Transpose(double[,] DD)
        {
            int j, k;
            int R = DD.GetUpperBound(0);
            int C = DD.GetUpperBound(1);
            // The shape is swapped: an input with R+1 rows and C+1 columns gives a result with C+1
            // rows and R+1 columns, where DX[k,j] = DD[j,k].
            double[,] DX = new double[C + 1, R + 1];
            for (k = 0; k <= C; k++)
            {
                for (j = 0; j <= R; j++) DX[k, j] = DD[j, k];
            }
            return DX;
        }

        /// <summary>
        /// 倒叙矩阵
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double[,] Reverse(double[,] DD)
        {
            int R = DD.GetUpperBound(0) + 1;
            int iCol = DD.GetUpperBound(1) + 1;
            double[,] DD1 = new double[R, iCol];
            int i, j;
            int k = R - 1;
            int l = 0;

            for (i = 0; i < R; i++)
            {
                // Both indexes are mirrored, so the result is the input turned half a turn:
                // [[1,2],[3,4]] becomes [[4,3],[2,1]].
                k = R - 1 - i;
                l = iCol - 1;
                j = 0;
                while (j < iCol)
                {
                    l = iCol - 1 - j;
                    DD1[i, j] = DD[k, l];
                    j++;
                }
            }
            return DD1;
        }

        /// <summary>
        /// 反比矩阵
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double[,] Inverse(double[,] DD)
        {
            int R = DD.GetUpperBound(0) + 1;
            int iCol = DD.GetUpperBound(1) + 1;
            double[,] DD1 = new double[R, iCol];
            int i, j;

            for (i = 0; i < R; i++)
            {        
                j = 0;
                while (j < iCol)
                {
                    // This takes the reciprocal of each cell, which is not the matrix inverse that
                    // Dinv computes. Double division does not throw, so a cell of 0 becomes
                    // infinity.
                    DD1[i, j] = 1 / DD[i, j];
                    j++;
                }
            }
            return DD1;
        }

        /// <summary>
        /// 序列排序
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double[,] Sort(double[,] DD)
        {
            int R = DD.GetUpperBound(0) + 1;
            int iCol = DD.GetUpperBound(1) + 1;
            // All values are sorted ascending and poured back row by row, so values do not stay in
            // their rows or columns; [[3,1],[4,2]] becomes [[1,2],[3,4]].
            double[] DX = Sequence(DD);
            Array.Sort(DX);
            double[,] DD1 = new double[R, iCol];

            int k = 0;
            for (int i = 0; i < R; i++)
            {
                for (int j = 0; j < iCol; j++)
                {
                    DD1[i, j] = DX[k];
                    k++;
                }
            }
            return DD1;
        }

        /// <summary>
        /// 序列排序按指定列
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="C">列数</param>
        /// <returns></returns>
        public double[,] Sort(double[,] DD, double C)
        {
            // SortType 0 selects ascending order on column C.
            return Sort(DD, C, 0);
        }

        /// <summary>
        /// 序列排序按指定列
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="Cc">列数</param>
        /// <param name="SortType">排序方式</param>
        /// <returns></returns>
        public double[,] Sort(double[,] DD, double Cc, double SortType)
        {
            int R = DD.GetUpperBound(0);
            int C = DD.GetUpperBound(1);
            // Works on a clone, so DD keeps its order. Whole rows move together, keyed on column
            // x.
            double[,] DX = (double[,])DD.Clone();
            double T = 0;
            int iR = R;
            // The column argument is a double and is floored, so 1.7 selects column 1.
            // Convert.ToInt16 throws OverflowException for values outside the short range.
            int x = Convert.ToInt16(Math.Floor(Cc));
            int iRx, i, j;

            if (SortType != 0)
            { 
                // This is a bubble sort. Each pass ends with iR at the index of the last swap; the
                // rows past that point are already in place, so the next pass stops there. A pass
                // with no swap leaves iR at 0 and ends the sort. Only strict inequalities swap, so
                // rows with equal keys keep their order.
                while (iR > 0)
                {
                    iRx = iR;
                    iR = 0;
                    for (i = 0; i < iRx; i++)
                    {
                        // Any nonzero SortType swaps when the lower row has the larger key, which
                        // gives descending order.
                        if (DX[i, x] < DX[i + 1, x])
                        {
                            j = 0;
                            while (j <= C)
                            {
                                T = DX[i, j];
                                DX[i, j] = DX[i + 1, j];
                                DX[i + 1, j] = T;
                                j++;
                            }
                            iR = i;
                        }
                    }
                }
            }
            else
            {
                while (iR > 0)
                {
                    iRx = iR;
                    iR = 0;
                    for (i = 0; i < iRx; i++)
                    {
                        // SortType 0 swaps when the upper row has the larger key, which gives
                        // ascending order.
                        if (DX[i, x] > DX[i + 1, x])
                        {
                            j = 0;
                            while (j <= C)
                            {
                                T = DX[i, j];
                                DX[i, j] = DX[i + 1, j];
                                DX[i + 1, j] = T;
                                j++;
                            }
                            iR = i;
                        }
                    }
                }
            }
            return DX;
        }

        /// <summary>
        /// 分类Key均值，Value求和
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="Demarc">区间</param>
        /// <returns></returns>
        public double[,] Distinct(double[,] DD, double Demarc)
        {
            // Rows are sorted ascending by column 0 and then cut into groups of nearby keys. Each
            // group becomes one dictionary entry: the key is the mean of its column 0 values
            // rounded to 8 places, and the value is the sum of its column 1 values. DD needs at
            // least one row and two columns.
            Dictionary<double, double> D1 = new Dictionary<double, double>();
            double[,] DD1 = Sort(DD, 0);
            double T = 0, TT = 0;
            int Y = 0;
            int R = DD1.GetUpperBound(0);
            // A is the upper limit for keys that can still join the current group. It starts at
            // the first key plus Demarc.
            double A = DD1[0, 0] + Demarc;
            int i = 0, j;

            // Each group is gathered in two passes. The first takes rows up to A, and at the first
            // row beyond A it moves A to the previous key plus Demarc. The second continues from
            // there, and at its first row beyond A it sets A to that row's key plus Demarc for the
            // next group. For example, keys 1,2,3,10 with Demarc 1 give the groups {1,2,3}, with
            // mean 2, and {10}.
            for (; i <= R; i = j)
            {
                j = i;
                for (j = i; j <= R; j++)
                {
                    if (DD1[j, 0] <= A)
                    {
                        T += DD1[j, 0];
                        TT += DD1[j, 1];
                        Y++;
                    }
                    else
                    {
                        A = DD1[j - 1, 0] + Demarc;
                        break;
                    }
                }

                i = j;
                for (j = i; j <= R; j++)
                {
                    if (DD1[j, 0] <= A)
                    {
                        T += DD1[j, 0];
                        TT += DD1[j, 1];
                        Y++;
                    }
                    else
                    {
                        A = DD1[j, 0] + Demarc;
                        break;
                    }
                }

                // With Demarc at or above 0, each group's first row always lies within A, so every
                // group holds at least one row and Y is not 0 here.
                T = Math.Round(T / Y, 8);
                // Dictionary.Add throws ArgumentException if two groups round to the same mean.
                D1.Add(T, TT);
                T = 0;
                TT = 0;
                Y = 0;
            }

            return Sort(D1, 1);
        }

        /// <summary>
        /// 分类Key均值，Value数组求和
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="D">数组</param>
        /// <param name="Demarc">区间</param>
        /// <returns></returns>
        public double[,] Distinct(double[,] DD, double[] D, double Demarc)
        {
            // Groups rows exactly as the previous overload does, but where possible each group's
            // key comes from D. R1 collects the group's column 0 values in order, and TT sums its
            // column 1 values.
            Dictionary<double, double> D1 = new Dictionary<double, double>();
            Dictionary<int, double> R1 = new Dictionary<int, double>();
            double[,] DD1 = Sort(DD, 0);
            double Z = 0, TT = 0;
            int R = DD1.GetUpperBound(0);
            double A = DD1[0, 0] + Demarc;
            int Y = 0, i = 0, j;

            for (; i <= R; i = j)
            {
                j = i;
                for (j = i; j <= R; j++)
                {
                    if (DD1[j, 0] <= A)
                    {
                        R1.Add(R1.Count, DD1[j, 0]);
                        TT += DD1[j, 1];
                    }
                    else
                    {
                        A = DD1[j - 1, 0] + Demarc;
                        break;
                    }
                }

                i = j;
                for (j = i; j <= R; j++)
                {
                    if (DD1[j, 0] <= A)
                    {
                        R1.Add(R1.Count, DD1[j, 0]);
                        TT += DD1[j, 1];
                    }
                    else
                    {
                        A = DD1[j, 0] + Demarc;
                        break;
                    }
                }

                // Scans D from index Y for the first value at or above the group's smallest key. Y
                // moves to each index that is passed over, so the scan for the next group resumes
                // there instead of at the start of D.
                for(int k=Y;k<D.Length;k++)
                {
                    if (D[k] >= R1[0])
                    {
                        Z = D[k];
                        break;
                    }
                    Y = k;
                }
                // The group's mean, rounded to 8 places, is used instead when nothing matched,
                // when the match is 0, or when it lies above the group's largest key. For example,
                // group {1,2,3} with D = [0.5,2.5,9] is keyed on 2.5. The next group, {10}, finds
                // no value in D at or above 10 and falls back to its mean, 10.
                if (Z > R1[R1.Count - 1] || Z == 0)
                {
                    Z = 0;
                    foreach (double d in R1.Values) { Z += d; }
                    Z = Math.Round(Z / R1.Count, 8);
                }

                // Z, TT and R1 are reset after the add so that the next group starts empty; Y is
                // kept for the next scan.
                D1.Add(Z, TT);
                Z = 0;
                TT = 0;
                R1.Clear();
            }
            return Sort(D1, 1);
        }

        /// <summary>
        /// 二维数值累计和
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double[,] Summation(double[,] DD)
        {
            // Keeps a running total along each row and restarts at 0 for every row, so [1,2,3]
            // becomes [1,3,6].
            double DZ = 0;
            int R = DD.GetUpperBound(0) + 1;
            int iCol = DD.GetUpperBound(1) + 1;
            double[,] DD1 = new double[R, iCol];
            for (int i = 0; i < R; i++)
            {
                DZ = 0;
                int j = 0;
                while (j < iCol)
                {
                    DZ += DD[i, j];
                    DD1[i, j] = DZ;
                    j++;
                }
            }
            return DD1;
        }

        /// <summary>
        /// 差分计算
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double[,] Mus(double[,] DD)
        {
            int R = DD.GetUpperBound(0) + 1;
            int iCol = DD.GetUpperBound(1) + 1;
            double[,] DD1 = new double[R, iCol];
            for (int i = 0; i < R; i++)
            {
                // The first column is copied, and each later cell becomes its difference from the
                // cell to its left, so [1,3,6] becomes [1,2,3]. This undoes Summation row by row.
                DD1[i, 0] = DD[i, 0];
                int j = 1;
                while (j < iCol)
                {
                    DD1[i, j] = DD[i, j] - DD[i, j - 1];
                    j++;
                }
            }
            return DD1;
        }

        /// <summary>
        /// 全矩阵对称率
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double AC(double[,] DD)
        {
            // The three variants differ only in what they pass on: all values in row-major order,
            // one row, or one column flattened. Each then goes through Minus and then the base AC.
            return base.AC(Minus(Sequence(DD)));
        }

        /// <summary>
        /// 按行对称率
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iRow">行数下标</param>
        /// <returns></returns>
        public double ACRow(double[,] DD, int iRow)
        {
            return base.AC(Minus(Row(DD, iRow)));
        }

        /// <summary>
        /// 按列对称率
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iCol">列数下标</param>
        /// <returns></returns>
        public double ACCol(double[,] DD, int iCol)
        {
            return base.AC(Minus(Sequence(Col(DD, iCol))));
        }

        /// <summary>
        /// 总奇数计算
        /// </summary>
        /// <param name="DD">数组</param>
        /// <returns></returns>
        public double Odd(double[,] DD)
        {
            double Di = 0;
            foreach (double d in DD)
            {
                // Adds the size of the remainder mod 2 rather than counting. An odd negative adds 1,
                // and a non-integer adds its fractional remainder. For example, 3.5 adds 1.5.
                Di += Math.Abs(d % 2);
            }
            return Di;
        }

        /// <summary>
        /// 行奇数计算
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iRow">行数</param>
        /// <returns></returns>
        public double OddRow(double[,] DD, int iRow)
        {
            double Di = 0;
            int j = DD.GetUpperBound(1);

            for (int i = 0; i <= j; i++)
            {
                // Applies the same remainder rule as Odd, but to row iRow only; [1,2,-3] gives
                // 1+0+1 = 2.
                Di += Math.Abs(DD[iRow, i] % 2);
            }
            return Di;
        }

        /// <summary>
        /// 列奇数计算
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iCol">列数</param>
        /// <returns></returns>
        public double OddCol(double[,] DD, int iCol)
        {
            double Di = 0;
            int j = DD.GetUpperBound(0);

            for (int i = 0; i <= j; i++)
            {
                Di += Math.Abs(DD[i, iCol] % 2);
            }
            return Di;
        }

        /// <summary>
        /// 大X数量
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="Demarc">边界数</param>
        /// <returns></returns>
        public double Big(double[,] DD, double Demarc)
        {
            // Counts values at or above Demarc, so a value equal to the bound counts. NaN compares
            // false and is never counted. The count is returned as a double.
            int D = 0;
            foreach (double d in DD)
            {
                if (d >= Demarc)
                    D++;
            }
            return D;
        }

        /// <summary>
        /// 行大X数量
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iRow">指定行数下标</param>
        /// <param name="Demarc">边界数</param>
        /// <returns></returns>
        public double BigRow(double[,] DD, int iRow, double Demarc)
        {
            int D = 0;
            int j = DD.GetUpperBound(1);

            for (int i = 0; i <= j; i++)
            {
                if (DD[iRow, i] >= Demarc)
                    D++;
            }
            return D;
        }

        /// <summary>
        /// 列大X数量
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iCol">指定列数下标</param>
        /// <param name="Demarc">边界数</param>
        /// <returns></returns>
        public double BigCol(double[,] DD, int iCol, double Demarc)
        {
            int D = 0;

            int j = DD.GetUpperBound(0);

            for (int i = 0; i <= j; i++)
            {
                if (DD[i, iCol] >= Demarc)
                    D++;
            }
            return D;
        }

        /// <summary>
        /// 取数序列
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="SortType">排序方式</param>
        /// <returns></returns>
        public double[,] Frequency(double[,] DD, int SortType)
        {
            // Flattens DD in row-major order and uses the one-dimensional Frequency of the base
            // class.
            return base.Frequency(Sequence(DD), SortType);
        }

        /// <summary>
        /// 行取数序列
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iRow">指定行数下标</param>
        /// <param name="SortType">排序方式</param>
        /// <returns></returns>
        public double[,] FrequencyRow(double[,] DD, int iRow, int SortType)
        {
            return base.Frequency(Row(DD, iRow), SortType);
        }

        /// <summary>
        /// 列取数序列
        /// </summary>
        /// <param name="DD">数组</param>
        /// <param name="iCol">指定列数下标</param>
        /// <param name="SortType">排序方式</param>
        /// <returns></returns>
        public double[,] FrequencyCol(double[,] DD, int iCol, int SortType)
        {
            // Col returns an n x 1 array, so this call goes through the two-dimensional Frequency
            // above, which flattens it before delegating.
            return Frequency(Col(DD, iCol), SortType);
        }

        /// <summary>
        /// 数组连接
        /// </summary>
        /// <param name="D1">数组</param>
        /// <param name="D2">数组</param>
        /// <returns></returns>
        public double[] Join(double[,] D1, double[,] D2)
        {
            // Each pair operation from here on flattens both arguments in row-major order and
            // calls the matching one-dimensional operation of the base class. Mat's mixed
            // overloads flatten their two-dimensional argument through Sequence in the same way.
            return base.Join(Sequence(D1), Sequence(D2));
        }

        /// <summary>
        /// 数组相差
        /// </summary>
        /// <param name="D1">数组</param>
        /// <param name="D2">数组</param>
        /// <returns></returns>
        public double[] Subtract(double[,] D1, double[,] D2)
        {
            return base.Subtract(Sequence(D1), Sequence(D2));
        }

        /// <summary>
        /// 数组相并
        /// </summary>
        /// <param name="D1">数组</param>
        /// <param name="D2">数组</param>
        /// <returns></returns>
        public double[] Union(double[,] D1, double[,] D2)
        {
            return base.Union(Sequence(D1), Sequence(D2));
        }

        /// <summary>
        /// 数组相交
        /// </summary>
        /// <param name="D1">数组</param>
        /// <param name="D2">数组</param>
        /// <returns></returns>
        public double[] Intersect(double[,] D1, double[,] D2)
        {
            return base.Intersect(Sequence(D1), Sequence(D2));
        }

        /// <summary>
        /// 数组相补
        /// </summary>
        /// <param name="D1">数组</param>
        /// <param name="D2">数组</param>
        /// <returns></returns>
        public double[] Complement(double[,] D1, double[,] D2)
        {
            return base.Complement(Sequence(D1), Sequence(D2));
        }

        /// <summary>
        /// 数组相反
        /// </summary>
        /// <param name="D1">数组</param>
        /// <param name="D2">数组</param>
        /// <returns></returns>
        public double[] Inversion(double[,] D1, double[,] D2)
        {
            return base.Inversion(Sequence(D1), Sequence(D2));
        }

        /// <summary>
        /// 交界并集相并
        /// </summary>
        /// <param name="D1">数组</param>
        /// <param name="D2">数组</param>
        /// <returns></returns>
        public double[] Fre(double[,] D1, double[,] D2)
        {
            return base.Fre(Sequence(D1), Sequence(D2));
        }

        /// <summary>
        /// 并集反交界减法
        /// </summary>
        /// <param name="D1">数组</param>
        /// <param name="D2">数组</param>
        /// <returns></returns>
        public double[] FreRev(double[,] D1, double[,] D2)
        {
            return base.FreRev(Sequence(D1), Sequence(D2));
        }
    }
}
