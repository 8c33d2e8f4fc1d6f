/*
 * Checks native linear-algebra and numeric routines against values computed in C#. It covers
 * products, point transforms, determinants, inversion and solving, SVD, eigenvectors, covariance,
 * PCA, Fourier and cosine transforms, polynomial roots, sorting, shuffling and symmetric
 * completion. M builds a double matrix from row-major values, and At reads single-channel elements
 * back. Data exposes the raw doubles so two-channel results can be read as interleaved pairs. Most
 * comparisons hold to 9 decimal places.
 */
using System;
using System.Linq;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class LinearAlgebraTests
    {
        public LinearAlgebraTests()
        {
            // The singular-matrix and non-square checks rely on errors being raised as
            // CvException.
            CvException.TurnRaiseException(true);
        }

        /// <summary>
        /// Element i of v goes to row i / cols and column i % cols; for example, M(2, 3, 1, 2, 3,
        /// 4, 5, 6) puts 4 at (1, 0).
        /// </summary>
        private static ManagedMat M(int rows, int cols, params double[] v)
        {
            var m = new ManagedMat(rows, cols, MatFlag.CV64FC1);
            for (int i = 0; i < v.Length; i++)
                ManagedCvInvoke.SetReal2D(m, i / cols, i % cols, v[i]);
            return m;
        }

        private static double At(ManagedArr m, int r, int c) => ManagedCvInvoke.GetReal2D(m, r, c);

        /// <summary>
        /// Raw pointer to a matrix's doubles. For CV64FC2, element j's two channels sit at indices
        /// 2j and 2j + 1. Every matrix it is used on has a single row.
        /// </summary>
        private static double* Data(ManagedMat m) => (double*)m.ToCvMatPointer()->data.ptr;

        [Fact]
        public void GemmWithTransposeFlagsAndMatMulGiveTheProduct()
        {
            double[] a = { 1, 2, 3, 4, 5, 6 }, b = { 7, 8, 9, 10, 11, 12 };
            using (var ma = M(2, 3, a)) using (var mb = M(3, 2, b))
            using (var at = new ManagedMat(3, 2, MatFlag.CV64FC1)) using (var bt = new ManagedMat(2, 3, MatFlag.CV64FC1))
            using (var c = new ManagedMat(2, 2, MatFlag.CV64FC1)) using (var d = new ManagedMat(2, 2, MatFlag.CV64FC1))
            {
                // c = a * b, a 2x3 by 3x2 product.
                ManagedCvInvoke.MatMul(ma, mb, c);
                // at and bt hold the transposes. The AT and BT flags make GEMM transpose them
                // back, so the product term still equals a * b.
                ManagedCvInvoke.Transpose(ma, at);
                ManagedCvInvoke.Transpose(mb, bt);
                // d = 2 * (at^T * bt^T) + 0.5 * c = 2.5 * a * b
                ManagedCvInvoke.GEMM(at, bt, 2, c, 0.5, d, GEMMOpFlag.AT | GEMMOpFlag.BT);
                for (int i = 0; i < 2; i++)
                    for (int j = 0; j < 2; j++)
                    {
                        // Reference entry: row i of a (stride 3) dotted with column j of b (stride
                        // 2). For example, (0,0) = 1*7 + 2*9 + 3*11 = 58.
                        double ab = Enumerable.Range(0, 3).Sum(k => a[i * 3 + k] * b[k * 2 + j]);
                        Assert.Equal(ab, At(c, i, j), 9);
                        Assert.Equal(2.5 * ab, At(d, i, j), 9);
                    }
            }
        }

        [Fact]
        public void TransformAndPerspectiveTransformMapEveryPoint()
        {
            // Three points stored as interleaved x, y pairs: (1,2), (-3,0.5) and (4,-1).
            double[] pts = { 1, 2, -3, 0.5, 4, -1 };
            using (var src = new ManagedMat(1, 3, MatFlag.CV64FC2)) using (var dst = new ManagedMat(1, 3, MatFlag.CV64FC2))
            using (var per = new ManagedMat(1, 3, MatFlag.CV64FC2))
            using (var lin = M(2, 2, 2, -1, 0.5, 3)) using (var shift = M(2, 1, 10, -20))
            using (var h = M(3, 3, 1, 0.2, 3, -0.1, 1.5, 2, 0.01, 0.02, 1))
            {
                // Written through the raw pointer, since each element has two channels.
                for (int i = 0; i < 6; i++) Data(src)[i] = pts[i];
                // Transform applies lin and then adds shift, giving x' = 2x - y + 10 and y' = 0.5x
                // + 3y - 20. For (1,2) the result is (10, -13.5).
                ManagedCvInvoke.Transform(src, dst, lin, shift);
                // PerspectiveTransform multiplies (x, y, 1) by h and divides the first two results
                // by the third, w.
                ManagedCvInvoke.PerspectiveTransform(src, per, h);
                for (int i = 0; i < 3; i++)
                {
                    double x = pts[2 * i], y = pts[2 * i + 1];
                    Assert.Equal(2 * x - y + 10, Data(dst)[2 * i], 9);
                    Assert.Equal(0.5 * x + 3 * y - 20, Data(dst)[2 * i + 1], 9);
                    // For (1,2), w = 0.01 + 0.04 + 1 = 1.05.
                    double w = 0.01 * x + 0.02 * y + 1;
                    Assert.Equal((x + 0.2 * y + 3) / w, Data(per)[2 * i], 9);
                    Assert.Equal((-0.1 * x + 1.5 * y + 2) / w, Data(per)[2 * i + 1], 9);
                }
            }
        }

        [Fact]
        public void DetInvertAndSolveAgreeWithTheMatrixAndDetectSingularity()
        {
            double[] a = { 2, 1, 1, 1, 3, 2, 1, 0, 0 }, b = { 4, 5, 6 };
            // Cofactor expansion along the first row: 2*(0 - 0) - 1*(0 - 2) + 1*(0 - 3) = -1, so a
            // is invertible.
            double det = a[0] * (a[4] * a[8] - a[5] * a[7]) - a[1] * (a[3] * a[8] - a[5] * a[6]) + a[2] * (a[3] * a[7] - a[4] * a[6]);
            using (var ma = M(3, 3, a)) using (var mb = M(3, 1, b))
            using (var inv = new ManagedMat(3, 3, MatFlag.CV64FC1)) using (var x = new ManagedMat(3, 1, MatFlag.CV64FC1))
            using (var singular = M(2, 2, 1, 2, 2, 4)) using (var sInv = new ManagedMat(2, 2, MatFlag.CV64FC1))
            using (var sX = new ManagedMat(2, 1, MatFlag.CV64FC1)) using (var sB = M(2, 1, 1, 1))
            using (var wide = new ManagedMat(2, 3, MatFlag.CV64FC1))
            {
                Assert.Equal(det, ManagedCvInvoke.Det(ma), 9);
                // Invert returns non-zero for this invertible matrix; the LU case below returns 0
                // for a singular one.
                Assert.NotEqual(0, ManagedCvInvoke.Invert(ma, inv));
                // Solve returns 1 on success and writes x so that a x = b.
                Assert.Equal(1, ManagedCvInvoke.Solve(ma, mb, x));
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                        Assert.Equal(i == j ? 1 : 0, Enumerable.Range(0, 3).Sum(k => a[i * 3 + k] * At(inv, k, j)), 9);
                    Assert.Equal(b[i], Enumerable.Range(0, 3).Sum(k => a[i * 3 + k] * At(x, k, 0)), 9);
                }
                // With LU, a singular input makes Invert and Solve return 0 rather than throw.
                Assert.Equal(0, ManagedCvInvoke.Invert(singular, sInv, MatrixMethod.LU));
                Assert.Equal(0, ManagedCvInvoke.Solve(singular, sB, sX, MatrixMethod.LU));
                // Det raises StsAssert when given the 2x3 wide matrix.
                Assert.Equal(ErrorCode.StsAssert, Assert.Throws<CvException>(() => ManagedCvInvoke.Det(wide)).Status);
            }
        }

        [Fact]
        public void SvdReconstructsTheMatrixAndBackSubstitutionSolves()
        {
            double[] a = { 2, 1, 1, 1, 3, 2, 1, 0, 0 }, b = { 4, 5, 6 };
            using (var ma = M(3, 3, a)) using (var mb = M(3, 1, b))
            using (var w = new ManagedMat(3, 1, MatFlag.CV64FC1)) using (var u = new ManagedMat(3, 3, MatFlag.CV64FC1))
            using (var v = new ManagedMat(3, 3, MatFlag.CV64FC1)) using (var x = new ManagedMat(3, 1, MatFlag.CV64FC1))
            {
                // SVD fills w with the singular values as a 3x1 column, so that a = u * diag(w) *
                // v^T. The reconstruction below reads v at (j, k), which is the transpose.
                ManagedCvInvoke.SVD(ma, w, u, v);
                // The values are in descending order and all positive, as det(a) = -1 is not zero.
                Assert.True(At(w, 0, 0) >= At(w, 1, 0) && At(w, 1, 0) >= At(w, 2, 0) && At(w, 2, 0) > 0);
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                        Assert.Equal(a[i * 3 + j], Enumerable.Range(0, 3).Sum(k => At(u, i, k) * At(w, k, 0) * At(v, j, k)), 9);
                // SVBkSb solves a x = b from the factors SVD wrote, so a times x must give back b.
                ManagedCvInvoke.SVBkSb(w, u, v, mb, x, SVDFlag.Default);
                for (int i = 0; i < 3; i++)
                    Assert.Equal(b[i], Enumerable.Range(0, 3).Sum(k => a[i * 3 + k] * At(x, k, 0)), 9);
            }
        }

        [Fact]
        public void EigenVVOfASymmetricMatrixSatisfiesTheDefinition()
        {
            // s is symmetric, so its eigenvalues are real; the trace 4 + 3 + 2 = 9 must equal
            // their sum.
            double[] s = { 4, 1, 0, 1, 3, 1, 0, 1, 2 };
            using (var ms = M(3, 3, s))
            using (var vects = new ManagedMat(3, 3, MatFlag.CV64FC1)) using (var vals = new ManagedMat(3, 1, MatFlag.CV64FC1))
            {
                // Eigenvalues come out in descending order in vals, and each eigenvector is a row
                // of vects, so row e pairs with value e.
                ManagedCvInvoke.EigenVV(ms, vects, vals);
                Assert.Equal(s[0] + s[4] + s[8], At(vals, 0, 0) + At(vals, 1, 0) + At(vals, 2, 0), 9);
                Assert.True(At(vals, 0, 0) > At(vals, 1, 0) && At(vals, 1, 0) > At(vals, 2, 0));
                for (int e = 0; e < 3; e++)
                    for (int i = 0; i < 3; i++)
                        Assert.Equal(At(vals, e, 0) * At(vects, e, i), Enumerable.Range(0, 3).Sum(k => s[i * 3 + k] * At(vects, e, k)), 9);
            }
        }

        [Fact]
        public void CovarianceOfSeparateVectorsAndMahalanobisDistanceMatchTheFormulas()
        {
            // Four 2-D samples, each a separate 1x2 matrix, as the array-of-vectors call below
            // takes them.
            double[][] v = { new double[] { 1, 2 }, new double[] { 3, 3 }, new double[] { 4, 7 }, new double[] { 0, 4 } };
            var vecs = v.Select(p => M(1, 2, p)).ToArray();
            using (var cov = new ManagedMat(2, 2, MatFlag.CV64FC1)) using (var avg = new ManagedMat(1, 2, MatFlag.CV64FC1))
            using (var icov = new ManagedMat(2, 2, MatFlag.CV64FC1))
            {
                // The native call wants a C array of array pointers, and stackalloc provides one
                // that can't move during the call.
                IntPtr* ptrs = stackalloc IntPtr[4];
                for (int i = 0; i < 4; i++) ptrs[i] = (IntPtr)vecs[i].ToCvArrPointer();
                // Normal sums (v - mean)(v - mean)^T over the samples, Scale divides by the count
                // 4, and the mean goes to avg.
                CvInvoke.CalcCovarMatrix((IntPtr)ptrs, 4, (IntPtr)cov.ToCvArrPointer(), (IntPtr)avg.ToCvArrPointer(), CovarFlag.Normal | CovarFlag.Scale);

                // Here mu = (2, 4).
                double[] mu = { v.Average(p => p[0]), v.Average(p => p[1]) };
                var c = new double[2, 2];
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal(mu[i], At(avg, 0, i), 9);
                    for (int j = 0; j < 2; j++)
                    {
                        // For these samples c = [[2.5, 1.75], [1.75, 3.5]], so det below is 8.75 -
                        // 3.0625 = 5.6875.
                        c[i, j] = v.Sum(p => (p[i] - mu[i]) * (p[j] - mu[j])) / v.Length;
                        Assert.Equal(c[i, j], At(cov, i, j), 9);
                    }
                }
                // Mahalanobis takes the inverse covariance.
                ManagedCvInvoke.Invert(cov, icov, MatrixMethod.SVD);
                double det = c[0, 0] * c[1, 1] - c[0, 1] * c[1, 0];
                double dx = v[0][0] - v[2][0], dy = v[0][1] - v[2][1];
                // The inverse of a 2x2 covariance is [[c11, -c01], [-c01, c00]] / det, so this is
                // sqrt(d^T c^-1 d) written out with d = (1 - 4, 2 - 7) = (-3, -5).
                double expected = Math.Sqrt((c[1, 1] * dx * dx - 2 * c[0, 1] * dx * dy + c[0, 0] * dy * dy) / det);
                Assert.Equal(expected, ManagedCvInvoke.Mahalanobis(vecs[0], vecs[2], icov), 9);
            }
            // The vectors sit in an array rather than a using statement, so they are disposed by
            // hand.
            foreach (var m in vecs) m.Dispose();
        }

        [Fact]
        public void PcaProjectionAndBackProjectionRecoverTheData()
        {
            // Five samples near the line y = x, so almost all variance lies along one direction.
            double[] d = { 1, 1, 2, 2.1, 3, 2.9, 4, 4.2, 5, 4.8 };
            using (var data = M(5, 2, d)) using (var mean = new ManagedMat(1, 2, MatFlag.CV64FC1))
            using (var vals = new ManagedMat(2, 1, MatFlag.CV64FC1)) using (var vects = new ManagedMat(2, 2, MatFlag.CV64FC1))
            using (var proj = new ManagedMat(5, 2, MatFlag.CV64FC1)) using (var back = new ManagedMat(5, 2, MatFlag.CV64FC1))
            {
                // DataAsRow treats each row as a sample. mean is 1x2, vals holds the two
                // eigenvalues, and vects holds one eigenvector per row.
                ManagedCvInvoke.CalcPCA(data, mean, vals, vects, CalPCAFlag.DataAsRow);
                double[] mu = { (1 + 2 + 3 + 4 + 5) / 5.0, (1 + 2.1 + 2.9 + 4.2 + 4.8) / 5.0 };
                // Total variance divided by the sample count 5; the two eigenvalues must sum to
                // it.
                double trace = Enumerable.Range(0, 5).Sum(r => Math.Pow(d[2 * r] - mu[0], 2) + Math.Pow(d[2 * r + 1] - mu[1], 2)) / 5;
                Assert.Equal(mu[0], At(mean, 0, 0), 9);
                Assert.Equal(mu[1], At(mean, 0, 1), 9);
                Assert.Equal(trace, At(vals, 0, 0) + At(vals, 1, 0), 9);
                // The first component outweighs the second more than tenfold because the points
                // hug a line.
                Assert.True(At(vals, 0, 0) > 10 * At(vals, 1, 0));

                // Both components are kept, so the projection loses nothing and back-projection
                // must restore the data exactly.
                ManagedCvInvoke.ProjectPCA(data, mean, vects, proj);
                ManagedCvInvoke.BackProjectPCA(proj, mean, vects, back);
                for (int r = 0; r < 5; r++)
                    for (int k = 0; k < 2; k++)
                    {
                        // Coefficient k of sample r is the centred sample dotted with eigenvector
                        // k.
                        double dot = (d[2 * r] - mu[0]) * At(vects, k, 0) + (d[2 * r + 1] - mu[1]) * At(vects, k, 1);
                        Assert.Equal(dot, At(proj, r, k), 9);
                        Assert.Equal(d[2 * r + k], At(back, r, k), 9);
                    }
            }
        }

        [Fact]
        public void DftMatchesTheDirectSumAndInvertsBack()
        {
            double[] x = { 1, 2, 0, -1, 3, 5, -2, 4 };
            using (var src = M(1, 8, x)) using (var spec = new ManagedMat(1, 8, MatFlag.CV64FC2))
            using (var back = new ManagedMat(1, 8, MatFlag.CV64FC1))
            {
                // A real 1x8 input into a two-channel output gives the full complex spectrum, with
                // real and imaginary parts interleaved.
                ManagedCvInvoke.DFT(src, spec, DxtFlag.Forward);
                for (int k = 0; k < 8; k++)
                {
                    // X_k is the sum of x_n e^(-2 pi i k n / 8). Its real part is the cosine sum
                    // and its imaginary part the negated sine sum; for example, X_0 = 12, the sum
                    // of x.
                    Assert.Equal(Enumerable.Range(0, 8).Sum(n => x[n] * Math.Cos(2 * Math.PI * k * n / 8)), Data(spec)[2 * k], 9);
                    Assert.Equal(-Enumerable.Range(0, 8).Sum(n => x[n] * Math.Sin(2 * Math.PI * k * n / 8)), Data(spec)[2 * k + 1], 9);
                }
                // InvScale inverts the transform and divides by N = 8, writing into a
                // single-channel matrix whose values must equal x.
                ManagedCvInvoke.DFT(spec, back, DxtFlag.InvScale);
                for (int n = 0; n < 8; n++) Assert.Equal(x[n], At(back, 0, n), 9);
            }
        }

        [Fact]
        public void DctMatchesTheOrthonormalFormulaAndInvertsBack()
        {
            double[] x = { 1, 2, 0, -1, 3, 5, -2, 4 };
            using (var src = M(1, 8, x)) using (var dct = new ManagedMat(1, 8, MatFlag.CV64FC1))
            using (var back = new ManagedMat(1, 8, MatFlag.CV64FC1))
            {
                ManagedCvInvoke.DCT(src, dct, DxtFlag.Forward);
                for (int k = 0; k < 8; k++)
                {
                    // Orthonormal scaling is sqrt(1/8) for k = 0 and sqrt(2/8) otherwise, so for
                    // example DCT_0 = sqrt(1/8) * 12.
                    double ck = Math.Sqrt((k == 0 ? 1.0 : 2.0) / 8);
                    Assert.Equal(ck * Enumerable.Range(0, 8).Sum(n => x[n] * Math.Cos(Math.PI * (2 * n + 1) * k / 16)), At(dct, 0, k), 9);
                }
                // Because the forward transform is orthonormal, Inverse must give back x exactly.
                ManagedCvInvoke.DCT(dct, back, DxtFlag.Inverse);
                for (int n = 0; n < 8; n++) Assert.Equal(x[n], At(back, 0, n), 9);
            }
        }

        [Fact]
        public void SolveCubicAndSolvePolyFindTheRoots()
        {
            // (x - 1)(x - 2)(x - 3), highest power first for the cubic solver.
            using (var cubic = M(1, 4, 1, -6, 11, -6)) using (var roots = new ManagedMat(1, 3, MatFlag.CV64FC1))
            // x^3 - 1, lowest power first for the polynomial solver; its roots are the cube roots of 1.
            using (var poly = M(1, 4, -1, 0, 0, 1)) using (var croots = new ManagedMat(1, 3, MatFlag.CV64FC2))
            {
                // SolveCubic returns the number of real roots, 3 here, and the roots are sorted
                // before comparing so their order doesn't matter.
                Assert.Equal(3, ManagedCvInvoke.SolveCubic(cubic, roots));
                var found = Enumerable.Range(0, 3).Select(i => At(roots, 0, i)).OrderBy(r => r).ToArray();
                for (int i = 0; i < 3; i++) Assert.Equal(i + 1, found[i], 9);

                // Complex roots are written as interleaved real and imaginary pairs into the
                // two-channel matrix.
                ManagedCvInvoke.SolvePoly(poly, croots);
                var z = Enumerable.Range(0, 3).Select(i => new System.Numerics.Complex(Data(croots)[2 * i], Data(croots)[2 * i + 1])).ToArray();
                foreach (var r in z) Assert.True((r * r * r - 1).Magnitude < 1e-6);
                // The cube roots of 1 have imaginary parts 0 and ±sqrt(3)/2, so three distinct
                // rounded values show that three different roots were found.
                Assert.Equal(3, z.Select(r => Math.Round(r.Imaginary, 4)).Distinct().Count());
            }
        }

        [Fact]
        public void SortOrdersIntoTheDestinationAndReturnsTheIndices()
        {
            double[] v = { 3, 1, 4, 1.5, 9, 2 };
            using (var src = M(1, 6, v)) using (var dst = new ManagedMat(1, 6, MatFlag.CV64FC1))
            using (var idx = new ManagedMat(1, 6, MatFlag.CV32SC1))
            {
                // Writes the values in descending order to dst, and writes each value's position
                // in src into the int32 idx.
                ManagedCvInvoke.Sort(src, dst, idx, SortFlag.Descending);
                var desc = v.OrderByDescending(e => e).ToArray();
                for (int i = 0; i < 6; i++)
                {
                    Assert.Equal(desc[i], At(dst, 0, i));
                    // The index check is unambiguous only because v has no duplicate values.
                    Assert.Equal(desc[i], v[(int)At(idx, 0, i)]);
                }
            }
        }

        [Fact]
        public void RandShuffleIsAPermutationAndSeedZeroMeansTheDefaultSeed()
        {
            using (var a = new ManagedMat(1, 10, MatFlag.CV32SC1)) using (var b = new ManagedMat(1, 10, MatFlag.CV32SC1))
            {
                for (int i = 0; i < 10; i++) { ManagedCvInvoke.SetReal2D(a, 0, i, i); ManagedCvInvoke.SetReal2D(b, 0, i, i); }
                // A seed of 0 must act as the default seed, so the two shuffles below are expected
                // to match.
                Rng zero = ManagedCvInvoke.RNG(0), deflt = CvInvoke.RNG();
                // RandShuffle advances the generator state through the pointer to this stack copy.
                CvInvoke.RandShuffle((IntPtr)a.ToCvArrPointer(), (IntPtr)(&zero));
                CvInvoke.RandShuffle((IntPtr)b.ToCvArrPointer(), (IntPtr)(&deflt));
                var sa = Enumerable.Range(0, 10).Select(i => (int)At(a, 0, i)).ToArray();
                // Sorting the result gives 0 to 9 again, so nothing was lost or duplicated.
                Assert.Equal(Enumerable.Range(0, 10), sa.OrderBy(e => e));
                Assert.NotEqual(Enumerable.Range(0, 10), sa);
                Assert.Equal(sa, Enumerable.Range(0, 10).Select(i => (int)At(b, 0, i)));
            }
        }

        [Fact]
        public void CompleteSymmCopiesTheChosenHalf()
        {
            double[] v = { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
            using (var upper = M(3, 3, v)) using (var lower = M(3, 3, v))
            {
                // The default mode copies the upper triangle into the lower, so (i, j) reads v at
                // row min and column max; for example, upper(2, 0) = v[2] = 3.
                ManagedCvInvoke.CompleteSymm(upper);
                // LowerToUpper mirrors the lower triangle instead, so lower(0, 2) = v[2*3 + 0] =
                // 7.
                ManagedCvInvoke.CompleteSymm(lower, CompleteSymmOp.LowerToUpper);
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                    {
                        Assert.Equal(v[Math.Min(i, j) * 3 + Math.Max(i, j)], At(upper, i, j));
                        Assert.Equal(v[Math.Max(i, j) * 3 + Math.Min(i, j)], At(lower, i, j));
                    }
            }
        }
    }
}
