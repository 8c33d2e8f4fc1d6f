using System;
using System.Linq;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class StatisticsTests
    {
        // A 3 x 4 matrix, row by row, and a second operand of the same shape.
        private static readonly double[] V = { 4, -1, 0, 2.5, 7, 0, -3, 1, 0, 6, 2, -0.5 };
        private static readonly double[] W = { 1, 1, 2, 0, 5, -2, -3, 4, 1, 0, 2, 2 };
        private static readonly double[] Keep = { 1, 1, 0, 0, 1, 0, 1, 0, 0, 1, 1, 0 };

        public StatisticsTests()
        {
            CvException.TurnRaiseException(true);
        }

        private static IntPtr P(ManagedArr a) => (IntPtr)a.ToCvArrPointer();

        private static ManagedMat Mat(double[] values, MatFlag type = MatFlag.CV32FC1, int rows = 3)
        {
            var m = new ManagedMat(rows, values.Length / rows, type);
            for (int i = 0; i < values.Length; i++)
                ManagedCvInvoke.SetReal1D(m, i, values[i]);
            return m;
        }

        private static double[] Read(ManagedArr m, int count) =>
            Enumerable.Range(0, count).Select(i => ManagedCvInvoke.GetReal1D(m, i)).ToArray();

        private static double[] Masked(double[] v) => v.Where((x, i) => Keep[i] != 0).ToArray();

        private static double Std(double[] v) => Math.Sqrt(v.Select(x => x * x).Average() - v.Average() * v.Average());

        [Fact]
        public void AvgSdvGivesMeanAndStandardDeviation()
        {
            using (var m = Mat(V))
            using (var mask = Mat(Keep, MatFlag.CV8UC1))
            {
                Scalar mean, sdv;
                CvInvoke.AvgSdv(P(m), (IntPtr)(&mean), (IntPtr)(&sdv));
                Assert.Equal(V.Average(), mean.val0, 6);
                Assert.Equal(Std(V), sdv.val0, 5);
                CvInvoke.AvgSdv(P(m), (IntPtr)(&mean), (IntPtr)(&sdv), P(mask));
                Assert.Equal(Masked(V).Average(), mean.val0, 6);
                Assert.Equal(Std(Masked(V)), sdv.val0, 5);
            }
        }

        [Fact]
        public void MinMaxLocFindsTheExtremesAndWhereTheyAre()
        {
            using (var m = Mat(V))
            using (var mask = Mat(Keep, MatFlag.CV8UC1))
            using (var twoChannels = new ManagedMat(2, 2, MatFlag.CV32FC2))
            {
                ManagedCvInvoke.MinMaxLoc(m, out double min, out double max);
                Assert.Equal((V.Min(), V.Max()), (min, max));
                Point2D32s minLoc, maxLoc;
                CvInvoke.MinMaxLoc(P(m), (IntPtr)(&min), (IntPtr)(&max), (IntPtr)(&minLoc), (IntPtr)(&maxLoc));
                int iMin = Array.IndexOf(V, V.Min()), iMax = Array.IndexOf(V, V.Max());
                Assert.Equal((iMin % 4, iMin / 4, iMax % 4, iMax / 4), (minLoc.X, minLoc.Y, maxLoc.X, maxLoc.Y));
                CvInvoke.MinMaxLoc(P(m), (IntPtr)(&min), (IntPtr)(&max), (IntPtr)(&minLoc), (IntPtr)(&maxLoc), P(mask));
                iMax = Array.IndexOf(V, Masked(V).Max());
                Assert.Equal((Masked(V).Min(), Masked(V).Max(), iMax % 4, iMax / 4), (min, max, maxLoc.X, maxLoc.Y));
                var e = Assert.Throws<CvException>(() => ManagedCvInvoke.MinMaxLoc(twoChannels, out _, out _));
                Assert.Equal(ErrorCode.StsAssert, e.Status);
            }
        }

        [Fact]
        public void NormsMatchTheirDefinitions()
        {
            double[] d = V.Zip(W, (x, y) => x - y).ToArray();
            Func<double[], double> l1 = v => v.Sum(Math.Abs), l2 = v => Math.Sqrt(v.Sum(x => x * x)), c = v => v.Max(Math.Abs);
            using (var a = Mat(V))
            using (var b = Mat(W))
            using (var mask = Mat(Keep, MatFlag.CV8UC1))
            {
                Assert.Equal(l2(V), ManagedCvInvoke.Norm(a), 5);
                Assert.Equal(l2(V), CvInvoke.Norm(P(a)), 5);
                Assert.Equal(l2(d), ManagedCvInvoke.Norm(a, b), 5);
                Assert.Equal(l2(d), CvInvoke.Norm(P(a), P(b)), 5);
                Assert.Equal(l1(d), ManagedCvInvoke.Norm(a, b, NormType.L1), 5);
                Assert.Equal(c(d), CvInvoke.Norm(P(a), P(b), NormType.C), 5);
                Assert.Equal(l2(d) / l2(W), ManagedCvInvoke.Norm(a, b, NormType.Relative_L2), 5);
                Assert.Equal(l1(Masked(V)), CvInvoke.Norm(P(a), IntPtr.Zero, NormType.L1, P(mask)), 5);
                Assert.Equal(c(Masked(d)), ManagedCvInvoke.Norm(a, b, NormType.C, mask), 5);
            }
        }

        [Fact]
        public void CountNonZeroCountsElementsThatAreNotZero()
        {
            using (var m = Mat(V))
            {
                Assert.Equal(V.Count(x => x != 0), ManagedCvInvoke.CountNonZero(m));
                Assert.Equal(V.Count(x => x != 0), CvInvoke.CountNonZero(P(m)));
            }
        }

        [Fact]
        public void NormalizeScalesToTheRequestedNormOrRange()
        {
            double l2 = Math.Sqrt(V.Sum(x => x * x)), min = V.Min(), max = V.Max();
            using (var src = Mat(V))
            using (var dst = new ManagedMat(3, 4, MatFlag.CV32FC1))
            using (var mask = Mat(Keep, MatFlag.CV8UC1))
            {
                ManagedCvInvoke.Normalize(src, dst);
                Assert.Equal(V.Select(x => x / l2), Read(dst, 12), new Tolerance(1e-6));
                CvInvoke.Normalize(P(src), P(dst), 5);
                Assert.Equal(V.Select(x => 5 * x / l2), Read(dst, 12), new Tolerance(1e-5));
                ManagedCvInvoke.Normalize(src, dst, -1, 1, NormType.MinMax);
                Assert.Equal(V.Select(x => (x - min) / (max - min) * 2 - 1), Read(dst, 12), new Tolerance(1e-6));
                double l1 = Masked(V).Sum(Math.Abs);
                CvInvoke.SetZero(P(dst));
                CvInvoke.Normalize(P(src), P(dst), 2, 0, NormType.L1, P(mask));
                Assert.Equal(V.Select((x, i) => Keep[i] * 2 * x / l1), Read(dst, 12), new Tolerance(1e-6));
            }
        }

        [Fact]
        public void ReduceCollapsesRowsOrColumns()
        {
            Func<int, double[]> column = c => Enumerable.Range(0, 3).Select(r => V[r * 4 + c]).ToArray();
            Func<int, double[]> row = r => V.Skip(r * 4).Take(4).ToArray();
            using (var src = Mat(V))
            using (var oneRow = new ManagedMat(1, 4, MatFlag.CV32FC1))
            using (var oneColumn = new ManagedMat(3, 1, MatFlag.CV32FC1))
            {
                ManagedCvInvoke.Reduce(src, oneRow);
                Assert.Equal(Enumerable.Range(0, 4).Select(c => column(c).Sum()), Read(oneRow, 4), new Tolerance(1e-6));
                CvInvoke.Reduce(P(src), P(oneColumn));
                Assert.Equal(Enumerable.Range(0, 3).Select(r => row(r).Sum()), Read(oneColumn, 3), new Tolerance(1e-6));
                ManagedCvInvoke.Reduce(src, oneColumn, 1, ReduceType.Avg);
                Assert.Equal(Enumerable.Range(0, 3).Select(r => row(r).Average()), Read(oneColumn, 3), new Tolerance(1e-6));
                CvInvoke.Reduce(P(src), P(oneRow), 0, ReduceType.Max);
                Assert.Equal(Enumerable.Range(0, 4).Select(c => column(c).Max()), Read(oneRow, 4));
                ManagedCvInvoke.Reduce(src, oneColumn, 1, ReduceType.Min);
                Assert.Equal(Enumerable.Range(0, 3).Select(r => row(r).Min()), Read(oneColumn, 3));
                var e = Assert.Throws<CvException>(() => ManagedCvInvoke.Reduce(src, oneRow, 1));
                Assert.Equal(ErrorCode.StsBadSize, e.Status);
            }
        }

        private sealed class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            private readonly double m_tolerance;

            public Tolerance(double tolerance)
            {
                m_tolerance = tolerance;
            }

            public bool Equals(double x, double y) => Math.Abs(x - y) <= m_tolerance * Math.Max(1, Math.Abs(x));

            public int GetHashCode(double value) => 0;
        }
    }
}
