/*
 * Tests histogram creation, calculation, statistics, normalisation, thresholding, comparison, back
 * projection and Earth Mover's Distance. Every expected value is recomputed in C# from the same
 * input data. The first Hist overload creates a dense histogram from bin counts and ranges; the
 * second builds a uniform 1-D histogram and fills its bins. Bins and Bin reach the native bin
 * array, and CalcHist passes the images as an array of IplImage pointers, one per histogram
 * dimension.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using Zennotia.ManagedCv;
using Zennotia.ManagedCvTypes;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class HistogramsTests
    {
        public HistogramsTests()
        {
            CvException.TurnRaiseException(true);
        }

        private static ManagedImage Image(int w, int h, Func<int, int, double> f)
        {
            var image = new ManagedImage(new Size2D32s(w, h), PixelDepth.Depth8U, 1);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    ManagedCvInvoke.SetReal2D(image, y, x, f(x, y));
            return image;
        }

        private static ManagedHistogram Hist(int[] sizes, bool uniform, params float[][] ranges)
        {
            // Each ranges array is pinned so the native call gets stable addresses, and a second
            // array holds those addresses. The pins are released in finally once CreateHist has
            // returned or thrown.
            var pins = ranges.Select(r => GCHandle.Alloc(r, GCHandleType.Pinned)).ToArray();
            var ptrs = pins.Select(p => p.AddrOfPinnedObject()).ToArray();
            try
            {
                fixed (int* s = sizes)
                fixed (IntPtr* r = ptrs)
                    return new ManagedHistogram((CvHistogram*)CvInvoke.CreateHist(sizes.Length, (IntPtr)s, HistType.Array, (IntPtr)r, uniform), true);
            }
            finally
            {
                foreach (var p in pins)
                    p.Free();
            }
        }

        // A uniform 1-D histogram over [0, n) with the given bin values.
        private static ManagedHistogram Hist(params double[] bins)
        {
            // With the range [0, n), bin i covers values in [i, i + 1).
            var hist = Hist(new[] { bins.Length }, true, new float[] { 0, bins.Length });
            for (int i = 0; i < bins.Length; i++)
                CvInvoke.SetReal1D(Bins(hist), i, bins[i]);
            return hist;
        }

        private static IntPtr Bins(ManagedHistogram hist)
        {
            return (IntPtr)hist.ToCvHistogramPointer()->bins;
        }

        private static double Bin(ManagedHistogram hist, int i)
        {
            return CvInvoke.GetReal1D(Bins(hist), i);
        }

        private static void CalcHist(ManagedHistogram hist, params ManagedImage[] planes)
        {
            // One pointer per plane, held on the stack for the duration of the call.
            IntPtr* p = stackalloc IntPtr[planes.Length];
            for (int i = 0; i < planes.Length; i++)
                p[i] = (IntPtr)planes[i].ToIplImagePointer();
            CvInvoke.CalcHist((IntPtr)p, (IntPtr)hist.ToCvHistogramPointer());
        }

        [Fact]
        public void CalcHistCountsUniformAndRangedBins()
        {
            var rnd = new Random(11);
            var values = new int[256];
            float[] edges = { 0, 10, 100, 256 };
            // The fill function also records each random pixel at index 16 * y + x, so the
            // expected counts come from the same data. The fixed seed makes the run repeatable.
            using (var image = Image(16, 16, (x, y) => values[16 * y + x] = rnd.Next(256)))
            using (var uniform = Hist(new[] { 4 }, true, new float[] { 0, 256 }))
            using (var ranged = Hist(new[] { 3 }, false, edges))
            {
                CalcHist(uniform, image);
                CalcHist(ranged, image);
                for (int i = 0; i < 4; i++)
                    Assert.Equal(values.Count(v => v / 64 == i), Bin(uniform, i));
                for (int i = 0; i < 3; i++)
                    Assert.Equal(values.Count(v => v >= edges[i] && v < edges[i + 1]), Bin(ranged, i));
                Assert.True(ManagedCvInvoke.IS_HIST(uniform) && CvInvoke.IS_HIST((IntPtr)ranged.ToCvHistogramPointer()));
                Assert.False(ManagedCvInvoke.IS_HIST(image) || CvInvoke.IS_HIST((IntPtr)image.ToIplImagePointer()));
                Assert.True(ManagedCvInvoke.IS_UNIFORM_HIST(uniform) && CvInvoke.IS_UNIFORM_HIST((IntPtr)uniform.ToCvHistogramPointer()));
                Assert.False(ManagedCvInvoke.IS_UNIFORM_HIST(ranged) || CvInvoke.IS_UNIFORM_HIST((IntPtr)ranged.ToCvHistogramPointer()));
                // HIST_HAS_RANGES is true for the uniform histogram as well, since ranges were
                // supplied when it was created.
                Assert.True(ManagedCvInvoke.HIST_HAS_RANGES(ranged) && CvInvoke.HIST_HAS_RANGES((IntPtr)uniform.ToCvHistogramPointer()));
            }
        }

        [Fact]
        public void CalcArrHistCountsPairsOfPlanesAccumulatesAndHonoursTheMask()
        {
            // With 2x2 bins, each 128 wide: plane a maps 0 to row 0 and 200 to row 1, and plane b
            // maps 50 to column 0 and 150 to column 1. The mask selects only the 8x4 top-left
            // block.
            using (var a = Image(16, 16, (x, y) => x < 8 ? 0 : 200))
            using (var b = Image(16, 16, (x, y) => y < 4 ? 50 : 150))
            using (var mask = Image(16, 16, (x, y) => x < 8 && y < 4 ? 1 : 0))
            using (var hist = Hist(new[] { 2, 2 }, true, new float[] { 0, 256 }, new float[] { 0, 256 }))
            {
                IntPtr* planes = stackalloc IntPtr[2];
                planes[0] = (IntPtr)a.ToIplImagePointer();
                planes[1] = (IntPtr)b.ToIplImagePointer();
                IntPtr h = (IntPtr)hist.ToCvHistogramPointer();
                CvInvoke.CalcArrHist((IntPtr)planes, h);
                // Each half of a is 8 columns wide, and b has 4 rows at 50 and 12 rows at 150.
                // That gives 8 * 4 = 32 and 8 * 12 = 96 pixels in each row of bins.
                double[,] counts = { { 8 * 4, 8 * 12 }, { 8 * 4, 8 * 12 } };
                for (int i = 0; i < 2; i++)
                    for (int j = 0; j < 2; j++)
                        Assert.Equal(counts[i, j], CvInvoke.GetReal2D(Bins(hist), i, j));
                // Accumulating keeps the earlier counts. The masked 32 pixels all have a = 0 and b
                // = 50, so only bin (0,0) grows, from 32 to 64.
                CvInvoke.CalcArrHist((IntPtr)planes, h, true, (IntPtr)mask.ToIplImagePointer());
                counts[0, 0] *= 2;
                for (int i = 0; i < 2; i++)
                    for (int j = 0; j < 2; j++)
                        Assert.Equal(counts[i, j], CvInvoke.GetReal2D(Bins(hist), i, j));
            }
        }

        [Fact]
        public void MinMaxNormalizeAndThresholdWorkOnTheBins()
        {
            double[] counts = { 3, 9, 1, 5, 6 };
            int total = (int)counts.Sum(), k = 0;
            // Bin b gets counts[b] pixels of value 50b + 10 (10, 60, 110, 160, 210), each of which
            // falls inside bin b of the 50-wide bins. The total is 24 pixels.
            var values = counts.SelectMany((c, b) => Enumerable.Repeat(50 * b + 10, (int)c)).ToArray();
            // k walks through values in order as the single row of 24 pixels is filled.
            using (var image = Image(total, 1, (x, y) => values[k++]))
            using (var hist = Hist(new[] { 5 }, true, new float[] { 0, 250 }))
            {
                CalcHist(hist, image);
                float min, max;
                int minIdx, maxIdx;
                CvInvoke.GetMinMaxHistValue((IntPtr)hist.ToCvHistogramPointer(), (IntPtr)(&min), (IntPtr)(&max), (IntPtr)(&minIdx), (IntPtr)(&maxIdx));
                // Minimum 1 at index 2, maximum 9 at index 1.
                Assert.Equal(new double[] { counts.Min(), counts.Max() }, new double[] { min, max });
                Assert.Equal(new[] { Array.IndexOf(counts, counts.Min()), Array.IndexOf(counts, counts.Max()) }, new[] { minIdx, maxIdx });
                // Scales the bins so they sum to 100. Example: bin 1 becomes 9 * 100 / 24 = 37.5.
                ManagedCvInvoke.NormalizeHist(hist, 100);
                for (int i = 0; i < 5; i++)
                    Assert.Equal(counts[i] * 100 / total, Bin(hist, i), 4);
                // Bins at or below 20 are set to zero. The scaled bins 12.5, 37.5, 4.17, 20.83 and
                // 25 become 0, 37.5, 0, 20.83 and 25.
                ManagedCvInvoke.ThreshHist(hist, 20);
                for (int i = 0; i < 5; i++)
                    Assert.Equal(counts[i] * 100 / total > 20 ? counts[i] * 100 / total : 0, Bin(hist, i), 4);
            }
        }

        [Fact]
        public void CompareHistComputesEachMethod()
        {
            double[] p = { 4, 1, 3, 2 }, q = { 2, 2, 5, 1 };
            double mp = p.Average(), mq = q.Average();
            // Reference formulas for each method, computed directly from the raw bins p and q.
            var expected = new[]
            {
                Tuple.Create(CompareHistMethod.Correl, p.Zip(q, (a, b) => (a - mp) * (b - mq)).Sum() / Math.Sqrt(p.Sum(a => (a - mp) * (a - mp)) * q.Sum(b => (b - mq) * (b - mq)))),
                Tuple.Create(CompareHistMethod.Chisqr, p.Zip(q, (a, b) => (a - b) * (a - b) / a).Sum()),
                Tuple.Create(CompareHistMethod.Intersect, p.Zip(q, Math.Min).Sum()),
                Tuple.Create(CompareHistMethod.Bhattacharyya, Math.Sqrt(1 - p.Zip(q, (a, b) => Math.Sqrt(a * b)).Sum() / Math.Sqrt(p.Sum() * q.Sum()))),
                Tuple.Create(CompareHistMethod.ChisqrAlt, 2 * p.Zip(q, (a, b) => (a - b) * (a - b) / (a + b)).Sum()),
                Tuple.Create(CompareHistMethod.KLDiv, p.Zip(q, (a, b) => a * Math.Log(a / b)).Sum()),
            };
            // p and q are double arrays, so these calls use the 1-D uniform overload with 4 bins
            // each.
            using (var h1 = Hist(p))
            using (var h2 = Hist(q))
                foreach (var e in expected)
                    Assert.Equal(e.Item2, ManagedCvInvoke.CompareHist(h1, h2, e.Item1), 5);
        }

        [Fact]
        public void CompareHistOfDifferentSizesRaisesCvException()
        {
            // The integer arguments bind to the double-params overload and give histograms of 3
            // and 2 bins, whose sizes do not match.
            using (var h1 = Hist(1, 2, 3))
            using (var h2 = Hist(1, 2))
            {
                var e = Assert.Throws<CvException>(() => ManagedCvInvoke.CompareHist(h1, h2, CompareHistMethod.Correl));
                Assert.Equal(ErrorCode.StsAssert, e.Status);
            }
        }

        [Fact]
        public void CalcBackProjectReplacesEachPixelByItsBin()
        {
            var rnd = new Random(12);
            double[] bins = { 10, 20, 30, 40 };
            using (var image = Image(16, 16, (x, y) => rnd.Next(256)))
            using (var dst = Image(16, 16, (x, y) => 0))
            using (var hist = Hist(new[] { 4 }, true, new float[] { 0, 256 }))
            {
                for (int i = 0; i < 4; i++)
                    CvInvoke.SetReal1D(Bins(hist), i, bins[i]);
                IntPtr* planes = stackalloc IntPtr[1];
                planes[0] = (IntPtr)image.ToIplImagePointer();
                // Each destination pixel takes the value of the bin its source pixel falls in.
                // Example: 200 / 64 = 3 gives 40.
                CvInvoke.CalcBackProject((IntPtr)planes, (IntPtr)dst.ToIplImagePointer(), (IntPtr)hist.ToCvHistogramPointer());
                for (int y = 0; y < 16; y++)
                    for (int x = 0; x < 16; x++)
                        Assert.Equal(bins[(int)ManagedCvInvoke.GetReal2D(image, y, x) / 64], ManagedCvInvoke.GetReal2D(dst, y, x));
            }
        }

        [Fact]
        public void CalcEMD2MovesTheMassByEachDistance()
        {
            // One unit of mass moves from (0,0) to (3,4).
            using (var s1 = new ManagedMat(1, 3, MatFlag.CV32FC1))
            using (var s2 = new ManagedMat(1, 3, MatFlag.CV32FC1))
            {
                // Each signature row is a weight followed by coordinates: weight 1 at (0,0) and
                // weight 1 at (3,4).
                float[] a = { 1, 0, 0 }, b = { 1, 3, 4 };
                for (int i = 0; i < 3; i++)
                {
                    ManagedCvInvoke.SetReal2D(s1, 0, i, a[i]);
                    ManagedCvInvoke.SetReal2D(s2, 0, i, b[i]);
                }
                // Moving the unit of mass costs |3| + |4| = 7 under L1, sqrt(9 + 16) = 5 under L2,
                // and max(3, 4) = 4 under C.
                Assert.Equal(3 + 4, ManagedCvInvoke.CalcEMD2(s1, s2, DistanceType.CV_DIST_L1), 4);
                Assert.Equal(5, ManagedCvInvoke.CalcEMD2(s1, s2, DistanceType.L2), 4);
                Assert.Equal(4, ManagedCvInvoke.CalcEMD2(s1, s2, DistanceType.CV_DIST_C), 4);
            }
        }
    }
}
