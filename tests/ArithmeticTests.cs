/*
 * Checks element-wise arithmetic, conversion, bitwise, comparison, power, polar and lookup
 * operations on small one-row matrices against the same math done in C#. Each operation is run
 * twice: once through the ManagedCvInvoke wrappers and once through CvInvoke on the raw pointers
 * that P returns, and both must match the expected values. Check builds the inputs with Row,
 * applies the operation and compares every element. The last test expects mismatched operands to
 * throw CvException with a given status.
 */
using System;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class ArithmeticTests
    {
        /// <summary>
        /// These are the default operands for Check, five values each. They include negatives and
        /// fractions, so differences in sign and rounding show up.
        /// </summary>
        private static readonly double[] A = { 1.5, -2, 3, 8, -0.25 };
        private static readonly double[] B = { 2, 4, -0.5, 3, 1 };
        private static readonly double[] Bits = { 0x0F, 0xF0, 0xAA, 0x3C, 0 };
        private static readonly double[] Mask = { 0x33, 0x0F, 0xFF, 0x81, 0x7E };

        /// <summary>
        /// xUnit builds a new instance for each test, so exception raising is switched on before
        /// every test. The Assert.Throws checks depend on OpenCV errors arriving as CvException.
        /// </summary>
        public ArithmeticTests()
        {
            CvException.TurnRaiseException(true);
        }

        /// <summary>
        /// Gives the raw CvArr pointer for the CvInvoke forms. The wrapper keeps ownership, so the
        /// pointer is used only inside the using blocks that keep the matrix alive.
        /// </summary>
        private static IntPtr P(ManagedArr a) => (IntPtr)a.ToCvArrPointer();

        /// <summary>
        /// Returns a new owning 1 x n matrix of the given type, holding the values in order. The
        /// caller disposes it.
        /// </summary>
        private static ManagedMat Row(MatFlag type, double[] values)
        {
            var m = new ManagedMat(1, values.Length, type);
            for (int i = 0; i < values.Length; i++)
                ManagedCvInvoke.SetReal1D(m, i, values[i]);
            return m;
        }

        /// <summary>
        /// Runs op on x, y and a destination d of dstType, all 1 x a.Length, then compares each
        /// element of d with expected(i). The tolerance is relative above magnitude 1: with 1e-6
        /// and an expected 100 the allowed error is 1e-4, and with an expected 0.5 it stays 1e-6.
        /// Unary operations ignore y.
        /// </summary>
        private static void Check(Func<int, double> expected, Action<ManagedArr, ManagedArr, ManagedArr> op, double[] a = null,
            double[] b = null, MatFlag type = MatFlag.CV32FC1, MatFlag dstType = MatFlag.CV32FC1, double tolerance = 1e-6)
        {
            a = a ?? A;
            b = b ?? B;
            using (var x = Row(type, a))
            using (var y = Row(type, b))
            using (var d = new ManagedMat(1, a.Length, dstType))
            {
                op(x, y, d);
                for (int i = 0; i < a.Length; i++)
                    Assert.Equal(expected(i), ManagedCvInvoke.GetReal1D(d, i), tolerance * Math.Max(1, Math.Abs(expected(i))));
            }
        }

        [Fact]
        public void ArithmeticMatchesElementwiseMath()
        {
            // At index 2 (A = 3, B = -0.5), Add gives 2.5, Div gives -6 and the Div scaled by 3
            // gives -18.
            Check(i => A[i] + B[i], ManagedCvInvoke.Add);
            Check(i => A[i] + B[i], (x, y, d) => CvInvoke.Add(P(x), P(y), P(d)));
            Check(i => A[i] - B[i], ManagedCvInvoke.Sub);
            Check(i => A[i] - B[i], (x, y, d) => CvInvoke.Sub(P(x), P(y), P(d)));
            Check(i => A[i] * B[i], ManagedCvInvoke.Mul);
            Check(i => 2 * A[i] * B[i], (x, y, d) => CvInvoke.Mul(P(x), P(y), P(d), 2));
            Check(i => A[i] / B[i], ManagedCvInvoke.Div);
            Check(i => 3 * A[i] / B[i], (x, y, d) => CvInvoke.Div(P(x), P(y), P(d), 3));
            Check(i => Math.Abs(A[i] - B[i]), ManagedCvInvoke.AbsDiff);
            Check(i => Math.Abs(A[i] - B[i]), (x, y, d) => CvInvoke.AbsDiff(P(x), P(y), P(d)));
            // At index 0: 0.5 * 1.5 - 2 * 2 + 1 = -2.25.
            Check(i => 0.5 * A[i] - 2 * B[i] + 1, (x, y, d) => ManagedCvInvoke.AddWeighted(x, 0.5, y, -2, 1, d));
            Check(i => 0.5 * A[i] - 2 * B[i] + 1, (x, y, d) => CvInvoke.AddWeighted(P(x), 0.5, P(y), -2, 1, P(d)));
            // AXPY computes 3 * x + y, so index 0 gives 4.5 + 2 = 6.5.
            Check(i => 3 * A[i] + B[i], (x, y, d) => ManagedCvInvoke.AXPY(x, 3, y, d));
            Check(i => 3 * A[i] + B[i], (x, y, d) => CvInvoke.AXPY(P(x), 3, P(y), P(d)));
            Check(i => Math.Min(A[i], B[i]), ManagedCvInvoke.Min);
            Check(i => Math.Max(A[i], B[i]), (x, y, d) => CvInvoke.Max(P(x), P(y), P(d)));
            // MinS and MaxS compare against the constant 1, so B plays no part.
            Check(i => Math.Min(A[i], 1), (x, y, d) => ManagedCvInvoke.MinS(x, 1, d));
            Check(i => Math.Max(A[i], 1), (x, y, d) => CvInvoke.MaxS(P(x), 1, P(d)));
            Check(i => Math.Abs(A[i]), (x, y, d) => ManagedCvInvoke.Abs(x, d));
            Check(i => Math.Abs(A[i]), (x, y, d) => CvInvoke.Abs(P(x), P(d)));
        }

        [Fact]
        public void MaskedAddWritesOnlyWhereTheMaskIsSet()
        {
            // Positions 1 and 2 are masked off. d is zeroed first so that those positions read 0,
            // which keep[i] times the result reproduces.
            double[] keep = { 1, 0, 0, 1, 1 };
            using (var mask = Row(MatFlag.CV8UC1, keep))
            {
                Check(i => keep[i] * (A[i] + B[i]), (x, y, d) => { ManagedCvInvoke.SetZero(d); ManagedCvInvoke.Add(x, y, d, mask); });
                Check(i => keep[i] * (A[i] - B[i]), (x, y, d) => { CvInvoke.SetZero(P(d)); CvInvoke.Sub(P(x), P(y), P(d), P(mask)); });
            }
        }

        [Fact]
        public void ConversionsScaleShiftRoundAndSaturate()
        {
            // These values hit both clamps of 8-bit output: -100 and -0.3 fall below 0, and 300
            // lies above 255.
            double[] s = { -100, 10.4, 60.2, 300, -0.3 };
            // Rounds, then clamps to 0 to 255. For example, 2 * 10.4 + 5 = 25.8 becomes 26, and 2
            // * 300 + 5 = 605 becomes 255.
            Func<double, double> sat = v => Math.Max(0, Math.Min(255, Math.Round(v)));
            const MatFlag U8 = MatFlag.CV8UC1, F32 = MatFlag.CV32FC1;
            Check(i => sat(2 * s[i] + 5), (x, y, d) => ManagedCvInvoke.ConvertScale(x, d, 2, 5), s, s, F32, U8);
            Check(i => sat(s[i] * 0.5), (x, y, d) => CvInvoke.Scale(P(x), P(d), 0.5), s, s, F32, U8);
            Check(i => sat(s[i]), (x, y, d) => ManagedCvInvoke.Convert(x, d), s, s, F32, U8);
            // Signed 16-bit output needs no clamp here, since the results run from -403 to 1197.
            // For example, 4 * 10.4 - 3 = 38.6 rounds to 39.
            Check(i => Math.Round(s[i] * 4 - 3), (x, y, d) => CvInvoke.CvtScale(P(x), P(d), 4, -3), s, s, F32, MatFlag.CV16SC1);
            // The absolute value is taken before saturation, so 2 * -100 + 5 = -195 becomes 195
            // rather than 0.
            Check(i => sat(Math.Abs(2 * s[i] + 5)), (x, y, d) => ManagedCvInvoke.ConvertScaleAbs(x, d, 2, 5), s, s, F32, U8);
            Check(i => sat(Math.Abs(s[i])), (x, y, d) => CvInvoke.ConvertScaleAbs(P(x), P(d)), s, s, F32, U8);
        }

        [Fact]
        public void BitwiseLogicMatchesIntegerOperators()
        {
            const MatFlag U8 = MatFlag.CV8UC1;
            // Reads the stored double back as an int so that the C# bitwise operators apply. At
            // index 0, 0x0F & 0x33 = 0x03.
            Func<double[], int, int> b = (v, i) => (int)v[i];
            Check(i => b(Bits, i) & b(Mask, i), ManagedCvInvoke.And, Bits, Mask, U8, U8);
            Check(i => b(Bits, i) | b(Mask, i), (x, y, d) => CvInvoke.Or(P(x), P(y), P(d)), Bits, Mask, U8, U8);
            Check(i => b(Bits, i) ^ b(Mask, i), ManagedCvInvoke.Xor, Bits, Mask, U8, U8);
            // The & 0xFF keeps the result to 8 bits. ~0x0F is a negative int, and only its low
            // byte 0xF0 is what the matrix holds.
            Check(i => ~b(Bits, i) & 0xFF, (x, y, d) => ManagedCvInvoke.Not(x, d), Bits, Mask, U8, U8);
            Check(i => ~b(Bits, i) & 0xFF, (x, y, d) => CvInvoke.Not(P(x), P(d)), Bits, Mask, U8, U8);
            // The mask zeros sit at indices 0 and 3, which are exactly the i below 5 with i % 3 ==
            // 0. The expected value is therefore 0 there and the And result elsewhere.
            using (var mask = Row(U8, new double[] { 0, 1, 1, 0, 1 }))
                Check(i => i % 3 == 0 ? 0 : b(Bits, i) & b(Mask, i), (x, y, d) => { ManagedCvInvoke.SetZero(d); ManagedCvInvoke.And(x, y, d, mask); }, Bits, Mask, U8, U8);
        }

        [Fact]
        public void ComparisonsGiveFullMasks()
        {
            const MatFlag U8 = MatFlag.CV8UC1, F32 = MatFlag.CV32FC1;
            // c equals A at indices 0, 2 and 4, so Eq and Ne each see both outcomes. c and upper
            // serve as the lower and upper bounds for InRange.
            double[] c = { 1.5, 4, 3, -1, -0.25 }, upper = { 2, 0, 3, 9, 0 };
            // The comparisons write 255 for true and 0 for false into the 8-bit destination.
            Func<bool, double> m = t => t ? 255 : 0;
            Check(i => m(A[i] == c[i]), (x, y, d) => ManagedCvInvoke.Cmp(x, y, d, ArrCmpOption.Eq), A, c, F32, U8);
            Check(i => m(A[i] > c[i]), (x, y, d) => ManagedCvInvoke.Cmp(x, y, d, ArrCmpOption.Gt), A, c, F32, U8);
            Check(i => m(A[i] >= c[i]), (x, y, d) => CvInvoke.Cmp(P(x), P(y), P(d), ArrCmpOption.Ge), A, c, F32, U8);
            Check(i => m(A[i] < c[i]), (x, y, d) => ManagedCvInvoke.Cmp(x, y, d, ArrCmpOption.Lt), A, c, F32, U8);
            Check(i => m(A[i] <= c[i]), (x, y, d) => ManagedCvInvoke.Cmp(x, y, d, ArrCmpOption.Le), A, c, F32, U8);
            Check(i => m(A[i] != c[i]), (x, y, d) => ManagedCvInvoke.Cmp(x, y, d, ArrCmpOption.Ne), A, c, F32, U8);
            Check(i => m(A[i] > 1.5), (x, y, d) => ManagedCvInvoke.CmpS(x, 1.5, d, ArrCmpOption.Gt), A, c, F32, U8);
            Check(i => m(A[i] <= 3), (x, y, d) => CvInvoke.CmpS(P(x), 3, P(d), ArrCmpOption.Le), A, c, F32, U8);
            using (var up = Row(F32, upper))
            {
                // Both bounds are inclusive in OpenCV 4.
                Check(i => m(c[i] <= A[i] && A[i] <= upper[i]), (x, y, d) => ManagedCvInvoke.InRange(x, y, up, d), A, c, F32, U8);
                // At index 2 both bounds and the element are 3, so the element passes only because
                // each bound counts. Index 1 fails because the lower bound 4 exceeds -2.
                Check(i => m(c[i] <= A[i] && A[i] <= upper[i]), (x, y, d) => CvInvoke.InRange(P(x), P(y), P(up), P(d)), A, c, F32, U8);
            }
        }

        [Fact]
        public void PowerExpAndLogMatchMath()
        {
            // All inputs are positive, so Log and the 0.5 power are defined. Exp(10) is about
            // 22026, where the relative tolerance allows about 0.02.
            double[] s = { 0.5, 1, 2, 3.5, 10 };
            Check(i => Math.Pow(s[i], 3), (x, y, d) => ManagedCvInvoke.Pow(x, d, 3), s, s);
            Check(i => Math.Sqrt(s[i]), (x, y, d) => CvInvoke.Pow(P(x), P(d), 0.5), s, s);
            Check(i => Math.Exp(s[i]), (x, y, d) => ManagedCvInvoke.Exp(x, d), s, s);
            Check(i => Math.Exp(s[i]), (x, y, d) => CvInvoke.Exp(P(x), P(d)), s, s);
            Check(i => Math.Log(s[i]), (x, y, d) => ManagedCvInvoke.Log(x, d), s, s);
            Check(i => Math.Log(s[i]), (x, y, d) => CvInvoke.Log(P(x), P(d)), s, s);
        }

        [Fact]
        public void PolarAndCartesianCoordinatesConvertBothWays()
        {
            double[] px = { 3, 0, -1, -2, 0.5 }, py = { 4, 2, -1, 0.5, -3 };
            // Maps the range of Atan2 into 0 to 2 pi. For (-1, -1), -3 pi / 4 becomes 5 pi / 4.
            Func<int, double> angle = i => (Math.Atan2(py[i], px[i]) + 2 * Math.PI) % (2 * Math.PI);
            using (var mag = new ManagedMat(1, 5, MatFlag.CV32FC1))
            using (var ang = new ManagedMat(1, 5, MatFlag.CV32FC1))
            {
                // Computes the magnitude only, with no angle output; at index 0, (3, 4) gives 5.
                Check(i => Math.Sqrt(px[i] * px[i] + py[i] * py[i]), (x, y, d) => ManagedCvInvoke.CartToPolar(x, y, d), px, py);
                Check(i => angle(i), (x, y, d) => ManagedCvInvoke.CartToPolar(x, y, mag, d), px, py, tolerance: 1e-3);
                Check(i => angle(i) * 180 / Math.PI, (x, y, d) => CvInvoke.CartToPolar(P(x), P(y), P(mag), P(d), true), px, py, tolerance: 1e-3);
                // Round trip in radians: the polar form goes into mag and ang, then PolarToCart
                // writes x into d and y back over the input y. Only d is checked.
                Check(i => px[i], (x, y, d) => { CvInvoke.CartToPolar(P(x), P(y), P(mag), P(ang)); ManagedCvInvoke.PolarToCart(mag, ang, d, y); }, px, py, tolerance: 1e-3);
                // The same round trip in degrees, with the flag set on both calls. Here x goes
                // back over the input x and y lands in d.
                Check(i => py[i], (x, y, d) => { ManagedCvInvoke.CartToPolar(x, y, mag, ang, true); CvInvoke.PolarToCart(P(mag), P(ang), P(x), P(d), true); }, px, py, tolerance: 1e-3);
            }
        }

        [Fact]
        public void LookUpTableMapsEveryByte()
        {
            double[] s = { 0, 7, 128, 200, 255 };
            using (var lut = new ManagedMat(1, 256, MatFlag.CV8UC1))
            {
                // Table entry v holds (7 v + 3) mod 256, so 200 maps to 1403 mod 256 = 123.
                for (int v = 0; v < 256; v++)
                    ManagedCvInvoke.SetReal1D(lut, v, (v * 7 + 3) % 256);
                Check(i => ((int)s[i] * 7 + 3) % 256, (x, y, d) => ManagedCvInvoke.LUT(x, d, lut), s, s, MatFlag.CV8UC1, MatFlag.CV8UC1);
                Check(i => ((int)s[i] * 7 + 3) % 256, (x, y, d) => CvInvoke.LUT(P(x), P(d), P(lut)), s, s, MatFlag.CV8UC1, MatFlag.CV8UC1);
            }
        }

        [Fact]
        public void MismatchedOperandsRaiseCvException()
        {
            // a and b differ in shape. c and the 10-entry shortLut test LUT with a table shorter
            // than the 256 entries an 8-bit source can index.
            using (var a = new ManagedMat(2, 3, MatFlag.CV32FC1))
            using (var b = new ManagedMat(3, 2, MatFlag.CV32FC1))
            using (var c = new ManagedMat(2, 3, MatFlag.CV8UC1))
            using (var shortLut = new ManagedMat(1, 10, MatFlag.CV8UC1))
            {
                // Adding a 2 x 3 matrix to a 3 x 2 one reports unmatched sizes. The short table
                // fails an OpenCV assertion instead.
                Assert.Equal(ErrorCode.StsUnmatchedSizes, Assert.Throws<CvException>(() => ManagedCvInvoke.Add(a, b, a)).Status);
                Assert.Equal(ErrorCode.StsAssert, Assert.Throws<CvException>(() => ManagedCvInvoke.LUT(c, c, shortLut)).Status);
            }
        }
    }
}
