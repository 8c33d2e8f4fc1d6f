/*
 * Unit tests that run image filtering, thresholding, geometry and segmentation routines of the
 * ManagedCvInvoke and CvInvoke wrappers on small synthetic images. Each output is compared with a
 * value worked out by hand or built by composing other calls. Private helpers build single-channel
 * images from a function of (x, y), three-channel images with equal channels, and same-sized
 * outputs. They read or write pixels taking x first, while the wrapped calls take the row first.
 * Most tests fill inputs through these helpers, run one or more routines, then loop over pixels
 * checking exact values or narrow ranges.
 */
using System;
using System.Linq;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    /// <summary>
    /// Marked unsafe because several tests reach pixels, kernel masks and pyramid levels through
    /// raw pointers.
    /// </summary>
    public unsafe class ImageFilteringTests
    {
        /// <summary>
        /// Short aliases for the two depths used most: 8-bit unsigned for ordinary images, and
        /// 32-bit float for derivative, sum and response outputs.
        /// </summary>
        private const PixelDepth U8 = PixelDepth.Depth8U, F32 = PixelDepth.Depth32F;

        public ImageFilteringTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test. Turning
            // exceptions on lets the Smooth test catch a CvException and read its status.
            CvException.TurnRaiseException(true);
        }

        /// <summary>
        /// Fills every pixel with f(x, y), visiting rows top to bottom and each row left to right.
        /// That fixed order matters when f has side effects: Noise draws one number per call, and
        /// the Integral test records each value into its own array as it goes. SetReal2D takes the
        /// row before the column, hence y before x.
        /// </summary>
        private static ManagedImage Image(int w, int h, Func<int, int, double> f, PixelDepth depth = U8)
        {
            var image = new ManagedImage(new Size2D32s(w, h), depth, 1);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    ManagedCvInvoke.SetReal2D(image, y, x, f(x, y));
            return image;
        }

        // An 8-bit 3-channel image with all channels set to f(x, y).
        private static ManagedImage Color(int w, int h, Func<int, int, int> f)
        {
            var image = new ManagedImage(new Size2D32s(w, h), U8, 3);
            // Writes bytes directly through Px, one byte per channel at offsets 0 to 2 of each
            // pixel.
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    for (int c = 0; c < 3; c++)
                        Px(image, x, y)[c] = (byte)f(x, y);
            return image;
        }

        /// <summary>
        /// Returns a byte pointer to pixel (x, y), swapping to the row-first order of Ptr2D.
        /// Indexing past the channel count walks into the following pixels of the same row, which
        /// the CvtColor test uses to set two pixels through one pointer.
        /// </summary>
        private static byte* Px(ManagedArr a, int x, int y)
        {
            return (byte*)ManagedCvInvoke.Ptr2D(a, y, x);
        }

        /// <summary>
        /// Takes width and height from the source; depth and channels default to one 8-bit channel,
        /// so callers pass them for float, integer or colour results.
        /// </summary>
        private static ManagedImage Like(ManagedImage src, PixelDepth depth = U8, int channels = 1)
        {
            return new ManagedImage(new Size2D32s(src.Width, src.Height), depth, channels);
        }

        /// <summary>
        /// Reads pixel (x, y) as a double; GetReal2D wants the row first.
        /// </summary>
        private static double At(ManagedArr a, int x, int y)
        {
            return ManagedCvInvoke.GetReal2D(a, y, x);
        }

        /// <summary>
        /// Raw array pointer for the CvInvoke entry points that take IntPtr rather than managed
        /// wrappers.
        /// </summary>
        private static IntPtr P(ManagedArr a)
        {
            return (IntPtr)a.ToCvArrPointer();
        }

        /// <summary>
        /// The generator ignores its coordinates and draws the next value in 0..255 from one Random
        /// held by the closure. The pixel pattern therefore depends on the seed and on the order in
        /// which Image calls it.
        /// </summary>
        private static Func<int, int, double> Noise(int seed)
        {
            var rnd = new Random(seed);
            return (x, y) => rnd.Next(256);
        }

        [Fact]
        public void SmoothAppliesEachFilterType()
        {
            // A 160 spike at (4,4): each filter spreads it by its own rule.
            using (var src = Image(9, 9, (x, y) => x == 4 && y == 4 ? 160 : 0))
            using (var dst = Like(src))
            using (var sum = Like(src, F32))
            {
                // The normalized 3x3 box at (3,5) has the spike in its window, so it gets 160/9 =
                // 17.8, stored as 18 in 8 bits.
                ManagedCvInvoke.Smooth(src, dst, SmoothType.Blur, 3);
                Assert.Equal(Math.Round(160 / 9.0), At(dst, 3, 5));
                // The unnormalized box writes into a float image. Every pixel within one step of
                // (4,4), such as the diagonal neighbour (5,3), holds the full sum 160. (2,4), two
                // columns away, holds 0.
                ManagedCvInvoke.Smooth(src, sum, SmoothType.BlurNoScale, 3);
                Assert.Equal(160, At(sum, 5, 3));
                Assert.Equal(0, At(sum, 2, 4));
                ManagedCvInvoke.Smooth(src, dst);   // Gaussian 3x3: [1 2 1]/4 in each direction
                // Each value is a product of per-axis weights: centre 160*1/2*1/2 = 40, side
                // 160*1/4*1/2 = 20, diagonal 160*1/4*1/4 = 10. The C# integer divisions give
                // exactly these.
                Assert.Equal(new double[] { 160 / 4, 160 / 8, 160 / 16 }, new[] { At(dst, 4, 4), At(dst, 3, 4), At(dst, 5, 5) });
                // Every 3x3 window holds at most one non-zero value among nine, so the median is 0
                // everywhere and the lone spike vanishes.
                ManagedCvInvoke.Smooth(src, dst, SmoothType.Median, 3);
                Assert.Equal(0, ManagedCvInvoke.CountNonZero(dst));
                // Bilateral with a colour sigma of 10 does not mix the spike with its neighbours.
                ManagedCvInvoke.Smooth(src, dst, SmoothType.Bilateral, 5, 0, 10, 3);
                Assert.Equal(160, At(dst, 4, 4));
                Assert.Equal(1, ManagedCvInvoke.CountNonZero(dst));
                // BlurNoScale above accepted an 8-bit source with a float destination, but
                // Gaussian does not. The mismatch surfaces as an assertion status through the
                // exception turned on in the constructor.
                var e = Assert.Throws<CvException>(() => ManagedCvInvoke.Smooth(src, sum, SmoothType.Gaussian, 3));
                Assert.Equal(ErrorCode.StsAssert, e.Status);
            }
        }

        [Fact]
        public void DerivativeFiltersFollowTheImageSlopes()
        {
            // f = x^2 + 3y: Sobel 3x3 gives 8 x slope (16x and 24), Laplace 3x3 gives 8 on x^2.
            using (var src = Image(16, 12, (x, y) => x * x + 3 * y, F32))
            using (var dx = Like(src, F32))
            using (var dy = Like(src, F32))
            using (var lap = Like(src, F32))
            using (var filtered = Like(src, F32))
            using (var kernel = new ManagedMat(3, 3, MatFlag.CV32FC1))
            {
                // Written row-major (i / 3 is the row, i % 3 the column) as the 3x3 x-derivative
                // Sobel kernel, so Filter2D should reproduce Sobel's dx result.
                float[] k = { -1, 0, 1, -2, 0, 2, -1, 0, 1 };
                for (int i = 0; i < 9; i++)
                    ManagedCvInvoke.SetReal2D(kernel, i / 3, i % 3, k[i]);
                // Along x, (x+1)^2 - (x-1)^2 = 4x, weighted by the vertical 1+2+1 = 4, gives 16x.
                // The 3y term is equal in both outer columns and cancels. Along y the same
                // reasoning gives 4 * (3(y+1) - 3(y-1)) = 24.
                ManagedCvInvoke.Sobel(src, dx, 1, 0);
                ManagedCvInvoke.Sobel(src, dy, 0, 1, ApertureSize.Size3x3);
                // Laplace sums second derivatives. x^2 has a second difference of 2, times 4 = 8,
                // and the linear 3y contributes nothing.
                ManagedCvInvoke.Laplace(src, lap);
                ManagedCvInvoke.Filter2D(src, filtered, kernel);
                // Only the interior is checked, because at the border the extrapolated pixels no
                // longer follow the polynomial. For x = 3 the expected dx and Filter2D values are
                // both 48.
                for (int y = 1; y < 11; y++)
                    for (int x = 1; x < 15; x++)
                    {
                        Assert.Equal(new double[] { 16 * x, 24, 8, 16 * x },
                            new[] { At(dx, x, y), At(dy, x, y), At(lap, x, y), At(filtered, x, y) });
                    }
            }
        }

        [Fact]
        public void CannyTracesTheBorderOfASquare()
        {
            // A square of 200 on black, spanning columns and rows 16 to 47.
            using (var src = Image(64, 64, (x, y) => x >= 16 && x < 48 && y >= 16 && y < 48 ? 200 : 0))
            using (var edges = Like(src))
            {
                ManagedCvInvoke.Canny(src, edges, 50, 150);
                // Rows 20 to 43 stay clear of the corners, where the outline turns. Each of these
                // rows should cross exactly two edge pixels marked 255, one at the left step and
                // one at the right. Each may fall on either side of its step, hence the two-wide
                // ranges.
                for (int y = 20; y < 44; y++)
                {
                    var xs = Enumerable.Range(0, 64).Where(x => At(edges, x, y) == 255).ToArray();
                    Assert.Equal(2, xs.Length);
                    Assert.InRange(xs[0], 15, 16);
                    Assert.InRange(xs[1], 47, 48);
                }
            }
        }

        [Fact]
        public void CornerResponsesAgreeWithTheStructureTensorEigenvalues()
        {
            // (10,10) is the corner of the bright bottom-right quadrant, (10,20) lies on its
            // vertical left edge, (25,25) is flat inside it, and (9,9) is just outside the corner.
            using (var src = Image(32, 32, (x, y) => x >= 10 && y >= 10 ? 200 : 0))
            using (var vv = new ManagedImage(new Size2D32s(32 * 6, 32), F32, 1))
            using (var minEig = Like(src, F32))
            using (var harris = Like(src, F32))
            {
                // CornerEigenValsAndVecs writes six floats per pixel: the two eigenvalues, then
                // the eigenvector of each. A single-channel float image six times as wide
                // therefore holds pixel x in columns 6x to 6x+5.
                ManagedCvInvoke.CornerEigenValsAndVecs(src, vv, 3);
                ManagedCvInvoke.CornerMinEigenVal(src, minEig, 3);
                ManagedCvInvoke.CornerHarris(src, harris, 3, ApertureSize.Size3x3, 0.05);
                foreach (var p in new[] { new[] { 10, 10 }, new[] { 9, 9 }, new[] { 10, 20 }, new[] { 25, 25 } })
                {
                    // The first two slots are the eigenvalues. The tolerance scales with l1
                    // squared because the Harris response is of that order.
                    double l1 = At(vv, 6 * p[0], p[1]), l2 = At(vv, 6 * p[0] + 1, p[1]);
                    double tol = 1e-4 * Math.Max(1, l1 * l1);
                    // The minimum-eigenvalue map must equal the smaller eigenvalue, and Harris
                    // must equal det - k*trace^2 with the k = 0.05 passed above.
                    Assert.Equal(Math.Min(l1, l2), At(minEig, p[0], p[1]), 4);
                    Assert.InRange(At(harris, p[0], p[1]) - (l1 * l2 - 0.05 * (l1 + l2) * (l1 + l2)), -tol, tol);
                }
                // Corner: both eigenvalues large; vertical edge: one, its eigenvector across the edge; flat: none.
                Assert.True(At(vv, 6 * 10 + 1, 10) > 0.1);
                Assert.True(At(vv, 6 * 10, 20) > 0.1 && Math.Abs(At(vv, 6 * 10 + 1, 20)) < 1e-6);
                // Slot 6x+2 is the x component of the first eigenvector. A magnitude of 1 means it
                // points straight along x, across the vertical edge.
                Assert.Equal(1, Math.Abs(At(vv, 6 * 10 + 2, 20)), 3);
                // In the flat interior every gradient is zero, so even the first eigenvalue is
                // exactly 0.
                Assert.Equal(0, At(vv, 6 * 25, 25));
            }
        }

        [Fact]
        public void PreCornerDetectCombinesTheSobelDerivatives()
        {
            using (var src = Image(24, 24, Noise(4), F32))
            using (var pre = Like(src, F32))
            {
                var d = new ManagedImage[5];
                // Orders for d[0]..d[4]: Dx, Dy, Dxx, Dyy, Dxy, all using Sobel's default
                // aperture.
                int[,] orders = { { 1, 0 }, { 0, 1 }, { 2, 0 }, { 0, 2 }, { 1, 1 } };
                for (int i = 0; i < 5; i++)
                    ManagedCvInvoke.Sobel(src, d[i] = Like(src, F32), orders[i, 0], orders[i, 1]);
                ManagedCvInvoke.PreCornerDetect(src, pre);
                // Dx^2 Dyy + Dy^2 Dxx - 2 Dx Dy Dxy, the 3x3 derivatives scaled down by 4 each.
                for (int y = 0; y < 24; y += 5)
                    for (int x = 0; x < 24; x += 3)
                    {
                        double gx = At(d[0], x, y), gy = At(d[1], x, y);
                        // Each of the three factors carries the Sobel factor of 4, hence the
                        // division by 4*4*4 = 64. The sample grid includes row 0 and column 0, so
                        // border pixels are compared too.
                        double e = (gx * gx * At(d[3], x, y) + gy * gy * At(d[2], x, y) - 2 * gx * gy * At(d[4], x, y)) / 64;
                        // The tolerance is relative plus a small absolute part, so values near
                        // zero still pass after float rounding.
                        Assert.InRange(At(pre, x, y) - e, -1e-3 * Math.Abs(e) - 1e-3, 1e-3 * Math.Abs(e) + 1e-3);
                    }
                foreach (var m in d)
                    m.Dispose();
            }
        }

        [Fact]
        public void PyramidsHalveWithTheGaussianAndDoubleWithItsUpsampledForm()
        {
            using (var src = Image(32, 24, Noise(2)))
            using (var down = new ManagedImage(new Size2D32s(16, 12), U8, 1))
            using (var down2 = new ManagedImage(new Size2D32s(8, 6), U8, 1))
            using (var smooth = Like(src))
            using (var pyramid = ManagedCvInvoke.CreatePyramid(src, 2, 0.5))
            using (var spike = Image(8, 8, (x, y) => x == 4 && y == 4 ? 64 : 0))
            using (var up = new ManagedImage(new Size2D32s(16, 16), U8, 1))
            {
                // Halves 32x24 to 16x12, then 16x12 to 8x6.
                ManagedCvInvoke.PyrDown(src, down);
                ManagedCvInvoke.PyrDown(down, down2);
                // A 5x5 Gaussian blur sampled at even pixels should match the halved image within
                // one grey level of rounding. The border row and column are left out.
                ManagedCvInvoke.Smooth(src, smooth, SmoothType.Gaussian, 5);
                for (int y = 1; y < 11; y++)
                    for (int x = 1; x < 15; x++)
                        Assert.InRange(At(down, x, y) - At(smooth, 2 * x, 2 * y), -1, 1);
                // CreatePyramid's native pointer is read as an array of Mat pointers. Entries 1
                // and 2, the two levels reduced at rate 0.5, are wrapped and compared with the
                // PyrDown results. The C norm is the largest absolute difference, so 0 means
                // identical.
                var layers = (Mat**)pyramid.ToNativePointer();
                using (var layer1 = new ManagedMat(layers[1], false))
                using (var layer2 = new ManagedMat(layers[2], false))
                {
                    Assert.Equal(0, ManagedCvInvoke.Norm(layer1, down, NormType.C));
                    Assert.Equal(0, ManagedCvInvoke.Norm(layer2, down2, NormType.C));
                }
                // Upsampling inserts zeros and filters with 4 x [1 4 6 4 1]/16: even taps 1 6 1, odd 4 4 (/8).
                ManagedCvInvoke.PyrUp(spike, up);
                // The 64 spike at (4,4) lands on (8,8). Per-axis weights are 6/8 at zero offset,
                // 4/8 one away and 1/8 two away, so 64 cancels the two /8 factors. That gives 36
                // at the centre, 24 beside it, 16 diagonal to it and 6 two rows below.
                Assert.Equal(new double[] { 6 * 6, 4 * 6, 4 * 4, 1 * 6 }, new[] { At(up, 8, 8), At(up, 9, 8), At(up, 9, 9), At(up, 8, 10) });
            }
        }

        [Fact]
        public void DilatingADotDrawsTheStructuringElement()
        {
            using (var dot = Image(15, 15, (x, y) => x == 7 && y == 7 ? 255 : 0))
            using (var dst = Like(dot))
            {
                // Each 5x5 element is anchored at (2,2), so dilating the single dot at (7,7)
                // stamps a copy over (5..9, 5..9). Element row r and column c appear at pixel
                // (5+c, 5+r).
                foreach (ShapeType shape in new[] { ShapeType.Rect, ShapeType.Cross, ShapeType.Ellipse })
                    using (var element = ManagedCvInvoke.CreateStructuringElementEx(5, 5, 2, 2, shape))
                    {
                        ManagedCvInvoke.Dilate(dot, dst, element);
                        // The element's own mask, read row-major five wide, gives the expected
                        // pattern independently of the shape rules below.
                        int* values = element.ToIplConvKernelPointer()->values;
                        for (int r = 0; r < 5; r++)
                            for (int c = 0; c < 5; c++)
                            {
                                bool on = At(dst, 5 + c, 5 + r) == 255, axis = r == 2 || c == 2;
                                bool corner = (r == 0 || r == 4) && (c == 0 || c == 4);
                                Assert.Equal(values[r * 5 + c] != 0, on);
                                // The ellipse holds the cross and misses the corners.
                                Assert.True(shape == ShapeType.Rect ? on : shape == ShapeType.Cross ? on == axis : on ? !corner : !axis);
                            }
                    }
                // A custom 3x1 element {1,1,0} anchored at its middle reaches one pixel left: the dot grows right.
                int[] custom = { 1, 1, 0 };
                fixed (int* v = custom)
                {
                    // The element is width 3, height 1, with its anchor at column 1, row 0, and
                    // its values read from the pinned array. The pointer is used only while custom
                    // stays fixed.
                    IntPtr element = CvInvoke.CreateStructuringElementEx(3, 1, 1, 0, ShapeType.Custom, (IntPtr)v);
                    CvInvoke.Dilate(P(dot), P(dst), element, 1);
                    // Release takes the address of the handle variable, not the handle itself.
                    CvInvoke.ReleaseStructuringElement((IntPtr)(&element));
                }
                // Exactly two pixels are set, (7,7) and (8,7): dst is fully rewritten, so the 5x5
                // pattern left by the loop above is gone.
                Assert.Equal(2, ManagedCvInvoke.CountNonZero(dst));
                Assert.Equal(255, At(dst, 8, 7));
            }
        }

        [Fact]
        public void ErodeAndMorphologyExAgreeWithErodeDilateCompositions()
        {
            // A 7x7 square with a hole in its middle, and a lone speck.
            using (var src = Image(20, 20, (x, y) => (x >= 5 && x < 12 && y >= 5 && y < 12 && !(x == 8 && y == 8)) || (x == 16 && y == 3) ? 255 : 0))
            using (var square = Image(20, 20, (x, y) => x >= 5 && x < 12 && y >= 5 && y < 12 ? 255 : 0))
            using (var er = Like(src))
            using (var di = Like(src))
            using (var open = Like(src))
            using (var close = Like(src))
            using (var expected = Like(src))
            using (var actual = Like(src))
            using (var temp = Like(src))
            using (var element = new ManagedConvKernel(3, 3, 1, 1, ShapeType.Rect))
            {
                ManagedCvInvoke.Erode(square, er, element, 2);   // 7x7 loses two rings
                // After two erosions the 7x7 square leaves 3x3 = 9 pixels, with (8,8) at their
                // centre.
                Assert.Equal(new[] { 9.0, 255 }, new[] { ManagedCvInvoke.CountNonZero(er), At(er, 8, 8) });
                // Calls without an element use the default 3x3 rectangle, the same as element.
                // They build the references: opening is erode then dilate, and closing is dilate
                // then erode. Opening drops the speck, and closing fills the hole at (8,8).
                ManagedCvInvoke.Erode(src, er);
                ManagedCvInvoke.Dilate(src, di);
                ManagedCvInvoke.Dilate(er, open);
                ManagedCvInvoke.Erode(di, close);
                // These are parallel arrays: each method's expected result is its minuend, minus
                // the subtrahend when there is one. Gradient = dilate - erode, top hat = src -
                // open, black hat = close - src. Each of these differences is non-negative, so
                // 8-bit saturation never clips.
                var methods = new[] { MorphologyMethod.Open, MorphologyMethod.Close, MorphologyMethod.Gradient, MorphologyMethod.Tophat, MorphologyMethod.Blackhat };
                var minuends = new[] { open, close, di, src, close };
                var subtrahends = new[] { null, null, er, open, src };
                for (int i = 0; i < 5; i++)
                {
                    if (subtrahends[i] == null)
                        ManagedCvInvoke.Copy(minuends[i], expected);
                    else
                        ManagedCvInvoke.Sub(minuends[i], subtrahends[i], expected);
                    // temp is the scratch image MorphologyEx receives. The C-norm check demands
                    // exact equality with the composed result.
                    ManagedCvInvoke.MorphologyEx(src, actual, temp, element, methods[i]);
                    Assert.Equal(0, ManagedCvInvoke.Norm(expected, actual, NormType.C));
                }
            }
        }

        [Fact]
        public void ThresholdAppliesEachTypeAndOtsuSplitsTwoModes()
        {
            // Pixel value x*16 + y, so each level 0..255 occurs once, at x = v/16 and y = v%16,
            // which the check loop reads back.
            using (var src = Image(16, 16, (x, y) => x * 16 + y))
            using (var dst = Like(src))
            {
                var types = new[] { ThreshTypeFlag.Binary, ThreshTypeFlag.BinaryInv, ThreshTypeFlag.Trunc, ThreshTypeFlag.ToZero, ThreshTypeFlag.ToZeroinv };
                var rules = new Func<int, int>[] { v => v > 100 ? 200 : 0, v => v > 100 ? 0 : 200, v => Math.Min(v, 100), v => v > 100 ? v : 0, v => v > 100 ? 0 : v };
                for (int i = 0; i < 5; i++)
                {
                    // Without Otsu the returned threshold is the one passed in. Only levels above
                    // 100 count as over it. So Binary maps 100 to 0 and 101 to 200, and Trunc caps
                    // values at 100.
                    Assert.Equal(100, ManagedCvInvoke.Threshold(src, dst, 100, 200, types[i]));
                    for (int v = 0; v < 256; v++)
                        Assert.Equal(rules[i](v), At(dst, v / 16, v % 16));
                }
            }
            var rnd = new Random(5);
            // Two modes: the six left columns lie in 35..45, the rest in 175..185.
            using (var src = Image(16, 16, (x, y) => (x < 6 ? 40 : 180) + rnd.Next(-5, 6)))
            using (var dst = Like(src))
            {
                // With the Otsu flag, the given threshold of 0 is replaced by one computed from
                // the histogram and returned. Under the strict > rule, any value from 45 to 174
                // separates the modes, which is the range asserted.
                double t = ManagedCvInvoke.Threshold(src, dst, 0, 255, ThreshTypeFlag.Binary | ThreshTypeFlag.Otsu);
                Assert.InRange(t, 45, 174);
                for (int y = 0; y < 16; y++)
                    for (int x = 0; x < 16; x++)
                        Assert.Equal(x < 6 ? 0 : 255, At(dst, x, y));
            }
        }

        [Fact]
        public void AdaptiveThresholdComparesEachPixelWithItsSmoothedNeighbourhood()
        {
            using (var src = Image(20, 20, Noise(3)))
            using (var dst = Like(src))
            using (var mean = Like(src))
            {
                // Paired by index with the smoothing that stands in each method's neighbourhood
                // value.
                var methods = new[] { AdaptiveThreshMethod.Mean, AdaptiveThreshMethod.CV_ADAPTIVE_THRESH_GAUSSIAN_C };
                var smooths = new[] { SmoothType.Blur, SmoothType.Gaussian };
                for (int m = 0; m < 2; m++)
                {
                    ManagedCvInvoke.AdaptiveThreshold(src, dst, 255, methods[m]);   // block 3, constant 5
                    ManagedCvInvoke.Smooth(src, mean, smooths[m], 3);
                    // Expected rule: 255 where the pixel exceeds its 3x3 smoothed value minus 5,
                    // otherwise 0. Border pixels are included, so the test expects both calls to
                    // extend the image alike.
                    for (int y = 0; y < 20; y++)
                        for (int x = 0; x < 20; x++)
                            Assert.Equal(At(src, x, y) > At(mean, x, y) - 5 ? 255 : 0, At(dst, x, y));
                }
            }
        }

        [Fact]
        public void EqualizeHistSpreadsTheCumulativeCounts()
        {
            // Four equal quarters of 10, 20, 30, 40: the first level maps to 0, the rest by the cdf.
            using (var src = Image(8, 8, (x, y) => 10 * (1 + x / 4 + 2 * (y / 4))))
            using (var dst = Like(src))
            {
                // Each level covers 16 of the 64 pixels, giving cumulative counts 16, 32, 48, 64.
                // Subtracting the first count and scaling by 255/48 gives 0, 85, 170, 255. This
                // equals (v/10 - 1)*255/3 for v = 10, 20, 30, 40.
                ManagedCvInvoke.EqualizeHist(src, dst);
                for (int y = 0; y < 8; y++)
                    for (int x = 0; x < 8; x++)
                        Assert.Equal((At(src, x, y) / 10 - 1) * 255 / 3, At(dst, x, y));
            }
        }

        [Fact]
        public void IntegralGivesPlainSquaredAndTiltedSums()
        {
            var rnd = new Random(6);
            // Filled by the generator as a side effect inside Image, so v[y, x] holds exactly what
            // was written to pixel (x, y).
            var v = new int[6, 8];
            using (var src = Image(8, 6, (x, y) => v[y, x] = rnd.Next(10)))
            using (var sum = new ManagedImage(new Size2D32s(9, 7), PixelDepth.Depth32S, 1))
            using (var sqsum = new ManagedImage(new Size2D32s(9, 7), PixelDepth.Depth64F, 1))
            using (var tilted = new ManagedImage(new Size2D32s(9, 7), PixelDepth.Depth32S, 1))
            {
                // The three outputs are 9x7, one larger each way than the 8x6 source. Entry (X, Y)
                // summarizes the pixels above row Y.
                ManagedCvInvoke.Integral(src, sum, sqsum, tilted);
                // Brute-force reference for each corner (X, Y): s and sq cover pixels with x < X
                // and y < Y.
                for (int Y = 0; Y <= 6; Y++)
                    for (int X = 0; X <= 8; X++)
                    {
                        int s = 0, sq = 0, t = 0;
                        for (int y = 0; y < Y; y++)
                            for (int x = 0; x < 8; x++)
                            {
                                if (x < X) { s += v[y, x]; sq += v[y, x] * v[y, x]; }
                                // The tilted sum counts pixels above row Y inside a triangle whose
                                // apex is at column X-1 of row Y-1, widening by one column each
                                // row up. For example, X = 1, Y = 1 takes only v[0,0]. All 8
                                // columns are scanned since the triangle can reach right of X.
                                if (Math.Abs(x - X + 1) <= Y - y - 1) t += v[y, x];
                            }
                        Assert.Equal(new double[] { s, sq, t }, new[] { At(sum, X, Y), At(sqsum, X, Y), At(tilted, X, Y) });
                    }
            }
        }

        [Fact]
        public void CvtColorConvertsBgrToGrayAndHsv()
        {
            using (var bgr = Color(2, 1, (x, y) => 0))
            using (var gray = Like(bgr))
            using (var hsv = Like(bgr, U8, 3))
            {
                // Six bytes are written through one pointer. Pixel 0 gets B=255, G=0, R=0, and
                // pixel 1 gets B=30, G=60, R=90, since a row's pixels are contiguous.
                byte[] px = { 255, 0, 0, 30, 60, 90 };
                for (int i = 0; i < 6; i++)
                    Px(bgr, 0, 0)[i] = px[i];
                ManagedCvInvoke.CvtColor(bgr, gray, ColorMapType.Bgr2Gray);
                // 3.42 + 35.22 + 26.91 = 65.55, allowed within 1 for rounding.
                Assert.InRange(At(gray, 1, 0) - (0.114 * 30 + 0.587 * 60 + 0.299 * 90), -1, 1);
                ManagedCvInvoke.CvtColor(bgr, hsv, ColorMapType.Bgr2Hsv);
                // 8-bit hue is stored halved, so blue's 240 degrees becomes 120, with full
                // saturation and value.
                byte* h = Px(hsv, 0, 0);
                Assert.Equal(new byte[] { 120, 255, 255 }, new[] { h[0], h[1], h[2] });   // pure blue
            }
        }

        [Fact]
        public void ResizeRepeatsPixelsAndAveragesBlocks()
        {
            using (var src = Image(4, 4, (x, y) => 10 * (x + 4 * y)))
            using (var big = new ManagedImage(new Size2D32s(8, 8), U8, 1))
            using (var small = new ManagedImage(new Size2D32s(2, 2), U8, 1))
            {
                // Doubling by nearest neighbour repeats each source pixel as a 2x2 block.
                ManagedCvInvoke.Resize(src, big, TransformFlag.InterNN);
                for (int y = 0; y < 8; y++)
                    for (int x = 0; x < 8; x++)
                        Assert.Equal(At(src, x / 2, y / 2), At(big, x, y));
                // Area halving averages each 2x2 block. For (1,0) the block holds 20, 30, 60, 70,
                // whose mean is 45 = 10*(2.5 + 2). All such means are whole numbers, so no
                // rounding enters.
                ManagedCvInvoke.Resize(src, small, TransformFlag.InterArea);
                for (int y = 0; y < 2; y++)
                    for (int x = 0; x < 2; x++)
                        Assert.Equal(10 * ((2 * x + 0.5) + 4 * (2 * y + 0.5)), At(small, x, y));   // mean of each 2x2 block
            }
        }

        [Fact]
        public void AffineTransformFromThreePointsShiftsTheImage()
        {
            // All three point pairs are moved by (5, 3), so the exact affine map is the identity
            // plus that translation.
            var s = new[] { new Point2D32f(0, 0), new Point2D32f(10, 0), new Point2D32f(0, 10) };
            var d = new[] { new Point2D32f(5, 3), new Point2D32f(15, 3), new Point2D32f(5, 13) };
            using (var map = new ManagedMat(2, 3, MatFlag.CV32FC1))
            using (var src = Image(20, 20, Noise(7)))
            using (var dst = Like(src))
            using (var back = Like(src))
            {
                // The call returns the matrix pointer it was handed, which the assertion checks.
                // The points stay pinned only for this statement.
                fixed (Point2D32f* ps = s, pd = d)
                    Assert.Equal(P(map), CvInvoke.GetAffineTransform((IntPtr)ps, (IntPtr)pd, P(map)));
                // Expected row-major [1 0 5; 0 1 3], compared to 4 decimals.
                double[] m = { 1, 0, 5, 0, 1, 3 };
                for (int i = 0; i < 6; i++)
                    Assert.Equal(m[i], ManagedCvInvoke.GetReal2D(map, i / 3, i % 3), 4);
                // The forward warp moves src(x, y) to dst(x+5, y+3). The inverse-map flag makes
                // the same matrix read from dst to src, so back(x, y) = src(x+5, y+3). The loops
                // stop at x < 15 and y < 17 to stay inside both images, and integer shifts keep
                // linear interpolation exact.
                ManagedCvInvoke.WarpAffine(src, dst, map);
                ManagedCvInvoke.WarpAffine(src, back, map, TransformFlag.InterLinear | TransformFlag.WarpFillOutliers | TransformFlag.WarpInverseMap);
                for (int y = 0; y < 17; y++)
                    for (int x = 0; x < 15; x++)
                    {
                        Assert.Equal(At(src, x, y), At(dst, x + 5, y + 3));
                        Assert.Equal(At(src, x + 5, y + 3), At(back, x, y));
                    }
                // dst(2,2) would come from src(-3,-1), outside the image, and is 0.
                Assert.Equal(0, At(dst, 2, 2));
            }
        }

        [Fact]
        public void PerspectiveTransformMapsTheQuadAndWarps()
        {
            var s = new[] { new Point2D32f(0, 0), new Point2D32f(10, 0), new Point2D32f(10, 10), new Point2D32f(0, 10) };
            var d = new[] { new Point2D32f(2, 1), new Point2D32f(14, 3), new Point2D32f(12, 15), new Point2D32f(1, 11) };
            using (var h = new ManagedMat(3, 3, MatFlag.CV64FC1))
            using (var src = Image(20, 20, Noise(8)))
            using (var dst = Like(src))
            {
                // The first solve maps an axis-aligned square onto an irregular quad.
                fixed (Point2D32f* ps = s, pd = d)
                    CvInvoke.GetPerspectiveTransform((IntPtr)ps, (IntPtr)pd, P(h));
                Func<int, int, double> H = (r, c) => ManagedCvInvoke.GetReal2D(h, r, c);
                // Each corner is pushed through h in homogeneous form, divided by w, and must land
                // on its quad corner to 3 decimals. d[i] is replaced by a (4, 2) shift only after
                // its own check, so the second solve yields a pure translation.
                for (int i = 0; i < 4; i++)
                {
                    double w = H(2, 0) * s[i].X + H(2, 1) * s[i].Y + H(2, 2);
                    Assert.Equal(d[i].X, (H(0, 0) * s[i].X + H(0, 1) * s[i].Y + H(0, 2)) / w, 3);
                    Assert.Equal(d[i].Y, (H(1, 0) * s[i].X + H(1, 1) * s[i].Y + H(1, 2)) / w, 3);
                    d[i] = new Point2D32f(s[i].X + 4, s[i].Y + 2);
                }
                fixed (Point2D32f* ps = s, pd = d)
                    CvInvoke.GetPerspectiveTransform((IntPtr)ps, (IntPtr)pd, P(h));
                // The translation copies src(x, y) to dst(x+4, y+2). The loops stop at 16 and 18
                // so the target stays inside the 20x20 image.
                ManagedCvInvoke.WarpPerspective(src, dst, h);
                for (int y = 0; y < 18; y++)
                    for (int x = 0; x < 16; x++)
                        Assert.Equal(At(src, x, y), At(dst, x + 4, y + 2));
            }
        }

        [Fact]
        public void RemapReadsThroughTheMapsAndFillsOutsiders()
        {
            using (var src = Image(20, 20, Noise(9)))
            using (var dst = Like(src))
            using (var mapx = Image(20, 20, (x, y) => x + 2, F32))
            using (var mapy = Image(20, 20, (x, y) => y + 1, F32))
            {
                // The maps fetch the source pixel two right and one down of each destination
                // pixel. Where that lies past column or row 19 (x >= 18 or y >= 19), the pixel
                // reads outside and gets 0.
                ManagedCvInvoke.Remap(src, dst, mapx, mapy);
                for (int y = 0; y < 20; y++)
                    for (int x = 0; x < 20; x++)
                        Assert.Equal(x < 18 && y < 19 ? At(src, x + 2, y + 1) : 0, At(dst, x, y));
            }
        }

        [Fact]
        public void DistTransformMeasuresEachMetricAndLabelsTheNearestZero()
        {
            // All pixels are non-zero except the two at (3,3) and (11,9); each expected distance
            // is to the nearer of them.
            using (var src = Image(15, 15, (x, y) => (x == 3 && y == 3) || (x == 11 && y == 9) ? 0 : 255))
            using (var dst = Like(src, F32))
            using (var labels = Like(src, PixelDepth.Depth32S))
            {
                var types = new[] { DistanceType.CV_DIST_L1, DistanceType.CV_DIST_C, DistanceType.L2 };
                var masks = new[] { DistanceTransformMask.Mask3x3, DistanceTransformMask.Mask3x3, DistanceTransformMask.CV_DIST_MASK_PRECISE };
                // Reference metrics on the coordinate differences: city block, chessboard and
                // Euclidean. For (7,6) the L1 distance is 4 + 3 = 7 to both zeros.
                var metrics = new Func<int, int, double>[] { (a, b) => a + b, (a, b) => Math.Max(a, b), (a, b) => Math.Sqrt(a * a + b * b) };
                for (int i = 0; i < 3; i++)
                {
                    // The test expects the 3x3 mask to give exact L1 and C values. For L2 it
                    // expects the precise mode to match the true Euclidean distance to 3 decimals.
                    ManagedCvInvoke.DistTransform(src, dst, types[i], masks[i]);
                    for (int y = 0; y < 15; y++)
                        for (int x = 0; x < 15; x++)
                        {
                            double e = Math.Min(metrics[i](Math.Abs(x - 3), Math.Abs(y - 3)), metrics[i](Math.Abs(x - 11), Math.Abs(y - 9)));
                            Assert.Equal(e, At(dst, x, y), 3);
                        }
                }
                // With a labels output, each zero pixel gets its own label and every other pixel
                // takes the label of its nearest zero. (6,2) is about 3.2 from (3,3) against 8.6
                // from (11,9); (10,6) is about 3.2 from (11,9).
                CvInvoke.DistTransform(P(src), P(dst), DistanceType.L2, DistanceTransformMask.CV_DIST_MASK_5, IntPtr.Zero, P(labels));
                double la = At(labels, 3, 3), lb = At(labels, 11, 9);
                Assert.NotEqual(la, lb);
                Assert.Equal(new[] { la, la, lb, lb }, new[] { At(labels, 0, 0), At(labels, 6, 2), At(labels, 14, 14), At(labels, 10, 6) });
            }
        }

        [Fact]
        public void WatershedGrowsEachSeedOverItsOwnHalf()
        {
            // The left ten columns are 30 and the right ten are 220. The 32-bit markers hold seed
            // 1 at (2,5) and seed 2 at (17,5), with 0 elsewhere.
            using (var image = Color(20, 10, (x, y) => x < 10 ? 30 : 220))
            using (var markers = Image(20, 10, (x, y) => x == 2 && y == 5 ? 1 : x == 17 && y == 5 ? 2 : 0, PixelDepth.Depth32S))
            {
                // Watershed rewrites markers in place, with a region label per pixel and -1 on
                // dividing lines.
                ManagedCvInvoke.Watershed(image, markers);
                // The outer frame is skipped, as are columns 9 and 10 around the step. Each row
                // must show a -1 in one of those two columns.
                for (int y = 1; y < 9; y++)
                {
                    for (int x = 1; x < 19; x++)
                        if (x < 9 || x > 10)
                            Assert.Equal(x < 9 ? 1 : 2, At(markers, x, y));
                    Assert.True(At(markers, 9, y) == -1 || At(markers, 10, y) == -1);
                }
            }
        }

        [Fact]
        public void PyrMeanShiftFilteringPullsOnlyColoursWithinTheRange()
        {
            // Flat 110 with a 100 pixel (inside the colour radius 20) and a 200 pixel (outside it); no pyramid.
            using (var src = Color(16, 16, (x, y) => x == 8 && y == 8 ? 100 : x == 3 && y == 3 ? 200 : 110))
            using (var dst = Like(src, U8, 3))
            {
                // Spatial radius 5, colour radius 20, level 0. The 100 pixel is within 20 of its
                // 110 surroundings and is pulled to 108..110. The 200 pixel is 90 away, so it
                // stays 200. Flat (12,2) stays 110; only channel 1 is checked, since all three are
                // equal.
                ManagedCvInvoke.PyrMeanShiftFiltering(src, dst, 5, 20, 0);
                Assert.InRange(Px(dst, 8, 8)[0], 108, 110);
                Assert.Equal(200, Px(dst, 3, 3)[0]);
                Assert.Equal(110, Px(dst, 12, 2)[1]);
            }
        }
    }
}
