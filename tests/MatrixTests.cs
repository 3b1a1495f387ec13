using Expression;
using Matrix;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// The matrix and set methods: through the expression engine where a formula reaches them,
    /// else on Mat, the object the engine holds.
    /// </summary>
    public class MatrixTests
    {
        readonly Mat M = new Mat();

        string Run(string s)
        {
            new Calc().Calculation(ref s);
            return s;
        }

        [Fact]
        public void DeterminantOfSquareMatrix()
        {
            Assert.Equal("-2", Run("|1,2;3,4|"));
            // The second pivot becomes 0 during elimination while the row below is not.
            Assert.Equal("-1", Run("|1,1,0;1,1,1;0,1,1|"));
        }

        [Fact]
        public void ClusteringDistinctKeepsEveryValue()
        {
            Assert.Equal(new double[] { 5 }, M.Distinct(new double[] { 5, 5, 5 }, 1));
            // The last group stays open to the end.
            Assert.Equal(new double[] { 2.5 }, M.Distinct(new double[] { 4, 1, 3, 2 }, 10));
            // A group closes at the second-to-last value.
            Assert.Equal(new double[] { 1.5, 10.5 }, M.Distinct(new double[] { 1, 2, 10, 11 }, 2));
        }

        [Fact]
        public void PairSumsAndDifferences()
        {
            Assert.Equal(new double[] { 2, 3, 4, 5, 6 }, M.Add(new double[] { 3, 1, 2 }));
            Assert.Equal(new double[] { 10 }, M.Add(new double[] { 5 }));
            double[] DD = { 3, 1, 2 };
            Assert.Equal(new double[] { 1, 2 }, M.Minus(DD));
            Assert.Equal(new double[] { 3, 1, 2 }, DD);
        }
    }
}
