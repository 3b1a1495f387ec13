namespace Matrix
{
    /// <summary>
    /// 多数组处理对象
    /// </summary>
    public class Mat : Two
    {
        /// <summary>
        /// 二维一维数组相差
        /// </summary>
        /// <param name="D1">二维数组</param>
        /// <param name="D2">一维数组</param>
        /// <returns></returns>
        public double[] Subtract(double[,] D1, double[] D2)
        {
            return Subtract(this.Sequence(D1), D2);
        }

        /// <summary>
        /// 二维一维数组相并
        /// </summary>
        /// <param name="D1">二维数组</param>
        /// <param name="D2">一维数组</param>
        /// <returns></returns>
        public double[] Union(double[,] D1, double[] D2)
        {
            return Union(Sequence(D1), D2);
        }

        /// <summary>
        /// 二维一维数组相交
        /// </summary>
        /// <param name="D1">二维数组</param>
        /// <param name="D2">一维数组</param>
        /// <returns></returns>
        public double[] Intersect(double[,] D1, double[] D2)
        {
            return Intersect(Sequence(D1), D2);
        }

        /// <summary>
        /// 一维二维数组相差
        /// </summary>
        /// <param name="D1">一维数组</param>
        /// <param name="D2">二维数组</param>
        /// <returns></returns>
        public double[] Subtract(double[] D1, double[,] D2)
        {
            return Subtract(D1, Sequence(D2));
        }

        /// <summary>
        /// 一维二维数组相并
        /// </summary>
        /// <param name="D1">一维数组</param>
        /// <param name="D2">二维数组</param>
        /// <returns></returns>
        public double[] Union(double[] D1, double[,] D2)
        {
            return Union(D1, Sequence(D2));
        }

        /// <summary>
        /// 一维二维数组相交
        /// </summary>
        /// <param name="D1">一维数组</param>
        /// <param name="D2">二维数组</param>
        /// <returns></returns>
        public double[] Intersect(double[] D1, double[,] D2)
        {
            return Intersect(D1, Sequence(D2));
        }

        /// <summary>
        /// 二维一维数组连接
        /// </summary>
        /// <param name="D1">二维数组</param>
        /// <param name="D2">一维数组</param>
        /// <returns></returns>
        public double[] Join(double[,] D1, double[] D2)
        {
            return Join(Sequence(D1), D2);
        }

        /// <summary>
        /// 一维二维数组连接
        /// </summary>
        /// <param name="D1">一维数组</param>
        /// <param name="D2">二维数组</param>
        /// <returns></returns>
        public double[] Join(double[] D1, double[,] D2)
        {
            return Join(D1, Sequence(D2));
        }

        /// <summary>
        /// 二维一维数组相补
        /// </summary>
        /// <param name="D1">二维数组</param>
        /// <param name="D2">一维数组</param>
        /// <returns></returns>
        public double[] Complement(double[,] D1, double[] D2)
        {
            return Complement(Sequence(D1), D2);
        }

        /// <summary>
        /// 一维二维数组相补
        /// </summary>
        /// <param name="D1">一维数组</param>
        /// <param name="D2">二维数组</param>
        /// <returns></returns>
        public double[] Complement(double[] D1, double[,] D2)
        {
            return Complement(D1, Sequence(D2));
        }

        /// <summary>
        /// 二维一维数组相反
        /// </summary>
        /// <param name="D1">二维数组</param>
        /// <param name="D2">一维数组</param>
        /// <returns></returns>
        public double[] Inversion(double[,] D1, double[] D2)
        {
            return Inversion(Sequence(D1), D2);
        }

        /// <summary>
        /// 一维二维数组相反
        /// </summary>
        /// <param name="D1">一维数组</param>
        /// <param name="D2">二维数组</param>
        /// <returns></returns>
        public double[] Inversion(double[] D1, double[,] D2)
        {
            return Inversion(D1, Sequence(D2));
        }

        /// <summary>
        /// 二维一维数组交界并集相并
        /// </summary>
        /// <param name="D1">二维数组</param>
        /// <param name="D2">一维数组</param>
        /// <returns></returns>
        public double[] Fre(double[,] D1, double[] D2)
        {
            return Fre(Sequence(D1), D2);
        }

        /// <summary>
        /// 一维二维数组交界并集相并
        /// </summary>
        /// <param name="D1">一维数组</param>
        /// <param name="D2">二维数组</param>
        /// <returns></returns>
        public double[] Fre(double[] D1, double[,] D2)
        {
            // The operands are passed with the flattened grid first, so D2 leads even though D1 is
            // the first parameter. Swapping them would change the result if the base operation
            // depends on order.
            return Fre(Sequence(D2), D1);
        }

        /// <summary>
        /// 一维二维数组并集反交界减法
        /// </summary>
        /// <param name="D1">一维数组</param>
        /// <param name="D2">二维数组</param>
        /// <returns></returns>
        public double[] FreRev(double[] D1, double[,] D2)
        {
            return FreRev(D1, Sequence(D2));
        }

        /// <summary>
        /// 二维一维数组并集反交界减法
        /// </summary>
        /// <param name="D1">二维数组</param>
        /// <param name="D2">一维数组</param>
        /// <returns></returns>
        public double[] FreRev(double[,] D1, double[] D2)
        {
            // The 1-D array is passed first here. The argument order is the reverse of the
            // parameter order, mirroring the Fre overload.
            return FreRev(D2, Sequence(D1));
        }
    }
}
