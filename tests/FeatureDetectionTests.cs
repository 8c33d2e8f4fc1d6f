/*
 * Runs Hough line detection (standard and probabilistic), Hough circle detection and
 * good-features-to-track on small synthetic single-channel images whose shapes have known
 * geometry. Image builds a picture from a predicate (255 where true, else 0). Elements copies a
 * fixed number of floats from each element of a sequence that a detector left in a memory storage.
 * P hands a raw array pointer to the CvInvoke entry points. Each test draws its shapes, runs the
 * detector and matches the results against the drawn geometry within small pixel and angle
 * tolerances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class FeatureDetectionTests
    {
        public FeatureDetectionTests()
        {
            // xUnit creates a new instance for each test, so exceptions are switched on before
            // every test.
            CvException.TurnRaiseException(true);
        }

        /// <summary>
        /// Pixels are written one by one with SetReal2D, so the same helper also works for the
        /// float depth.
        /// </summary>
        private static ManagedImage Image(int w, int h, Func<int, int, bool> on, PixelDepth depth = PixelDepth.Depth8U)
        {
            var image = new ManagedImage(new Size2D32s(w, h), depth, 1);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    ManagedCvInvoke.SetReal2D(image, y, x, on(x, y) ? 255 : 0);
            return image;
        }

        private static List<float[]> Elements(ManagedSeq seq, int n)
        {
            var list = new List<float[]>();
            // The element count is read from the native sequence header. n is the number of floats
            // per element: 2 for lines (rho, theta) and 3 for circles (x, y, radius).
            for (int i = 0; i < seq.ToCvSeqPointer()->fields.total; i++)
            {
                float* p = (float*)ManagedCvInvoke.GetSeqElem(seq, i);
                list.Add(Enumerable.Range(0, n).Select(j => p[j]).ToArray());
            }
            return list;
        }

        private static IntPtr P(ManagedArr a)
        {
            return (IntPtr)a.ToCvArrPointer();
        }

        [Fact]
        public void HoughLinesFindsTheDrawnLinesInAStorageAndInAMatrix()
        {
            // The blank 64x64 image receives one vertical line at x = 20 and one horizontal line
            // at y = 40, each 64 pixels long.
            using (var image = Image(64, 64, (x, y) => false))
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            using (var mat = new ManagedMat(1, 8, MatFlag.CV32FC2))
            {
                ManagedCvInvoke.Line(image, new Point2D32s(20, 0), new Point2D32s(20, 63), new Scalar(255));
                ManagedCvInvoke.Line(image, new Point2D32s(0, 40), new Point2D32s(63, 40), new Scalar(255));
                Action<List<float[]>> check = lines =>
                {
                    // (rho, theta): the vertical line is (20, 0), the horizontal one (40, pi/2).
                    Func<float[], bool> vertical = l => Math.Abs(l[0] - 20) <= 1 && Math.Abs(l[1]) < 0.02;
                    Func<float[], bool> horizontal = l => Math.Abs(l[0] - 40) <= 1 && Math.Abs(l[1] - Math.PI / 2) < 0.02;
                    Assert.Contains(lines, l => vertical(l));
                    Assert.Contains(lines, l => horizontal(l));
                    Assert.All(lines, l => Assert.True(vertical(l) || horizontal(l)));
                };
                // A resolution of 1 pixel and 1 degree with a threshold of 50 votes: each drawn
                // line supplies 64 votes, so both must be found.
                check(Elements(ManagedCvInvoke.HoughLines2(image, storage, HoughMethod.Standard, 1, Math.PI / 180, 50), 2));
                // When a matrix is the destination, the results go into this 1x8 two-channel float
                // matrix. The test takes the found count from its width, which must lie between
                // the two drawn lines and the capacity of 8.
                ManagedCvInvoke.HoughLines2(image, mat, HoughMethod.Standard, 1, Math.PI / 180, 50);
                float* data = mat.ToCvMatPointer()->data.fl;
                Assert.InRange(mat.Width, 2, 8);
                // Channels are interleaved, so entry i has rho at 2i and theta at 2i + 1.
                check(Enumerable.Range(0, mat.Width).Select(i => new[] { data[2 * i], data[2 * i + 1] }).ToList());
                // An 8-bit image is not accepted as line storage, and the call fails with
                // StsBadArg.
                var e = Assert.Throws<CvException>(() => ManagedCvInvoke.HoughLines2(image, image, HoughMethod.Standard, 1, Math.PI / 180, 50));
                Assert.Equal(ErrorCode.StsBadArg, e.Status);
            }
        }

        [Fact]
        public void ProbabilisticHoughFindsTheSegmentEnds()
        {
            using (var image = Image(64, 64, (x, y) => false))
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                ManagedCvInvoke.Line(image, new Point2D32s(10, 30), new Point2D32s(50, 30), new Scalar(255));
                // The trailing arguments are a vote threshold of 20, a minimum segment length of
                // 20 and a maximum gap of 2.
                var seq = ManagedCvInvoke.HoughLines2(image, storage, HoughMethod.Probabilistic, 1, Math.PI / 180, 20, 20, 2);
                var segments = new List<int[]>();
                for (int i = 0; i < seq.ToCvSeqPointer()->fields.total; i++)
                {
                    int* p = (int*)ManagedCvInvoke.GetSeqElem(seq, i);   // two CvPoints
                    // The two ends are ordered so that s[0] is always the left x. Example: a
                    // segment reported as (50,30)-(10,30) becomes {10, 30, 50, 30}.
                    segments.Add(new[] { Math.Min(p[0], p[2]), p[1], Math.Max(p[0], p[2]), p[3] });
                }
                Assert.Contains(segments, s => Math.Abs(s[0] - 10) <= 1 && Math.Abs(s[2] - 50) <= 1);
                Assert.All(segments, s => Assert.True(s[1] == 30 && s[3] == 30));
            }
        }

        [Fact]
        public void HoughCirclesFindsADrawnDisc()
        {
            // Filled disc centred at (30, 34) with radius 12.
            using (var image = Image(64, 64, (x, y) => (x - 30) * (x - 30) + (y - 34) * (y - 34) <= 12 * 12))
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                // Each found circle is three floats (x, y, radius); only the first one is checked,
                // to within 2 pixels of the drawn disc.
                var circles = Elements(ManagedCvInvoke.HoughCircles(image, storage, HoughMethod.Gradient, 1, 20, 100, 10), 3);
                Assert.NotEmpty(circles);
                Assert.InRange(circles[0][0], 28, 32);
                Assert.InRange(circles[0][1], 32, 36);
                Assert.InRange(circles[0][2], 10, 14);
            }
        }

        [Fact]
        public void GoodFeaturesToTrackFindsTheCornersOfASquareInsideTheMask()
        {
            // The filled square covers x and y from 20 to 43 inclusive, so its corners sit at 20
            // and 43; the mask keeps only the left half (x < 32).
            using (var image = Image(64, 64, (x, y) => x >= 20 && x < 44 && y >= 20 && y < 44))
            using (var mask = Image(64, 64, (x, y) => x < 32))
            using (var eig = new ManagedImage(new Size2D32s(64, 64), PixelDepth.Depth32F, 1))
            using (var temp = new ManagedImage(new Size2D32s(64, 64), PixelDepth.Depth32F, 1))
            {
                var corners = new Point2D32f[10];
                // count is in/out: it goes in as the capacity of the array and comes back as the
                // number of corners found.
                int count = corners.Length;
                fixed (Point2D32f* c = corners)
                    CvInvoke.GoodFeaturesToTrack(P(image), P(eig), P(temp), (IntPtr)c, (IntPtr)(&count), 0.1, 5);
                Assert.Equal(4, count);
                foreach (var x in new[] { 20, 43 })
                    foreach (var y in new[] { 20, 43 })
                        Assert.Contains(corners.Take(count), c => Math.Abs(c.X - x) <= 1.5 && Math.Abs(c.Y - y) <= 1.5);
                // The first call overwrote count with 4, so the capacity must be restored before
                // the masked call.
                count = corners.Length;
                fixed (Point2D32f* c = corners)
                    CvInvoke.GoodFeaturesToTrack(P(image), P(eig), P(temp), (IntPtr)c, (IntPtr)(&count), 0.1, 5, P(mask));
                // With the mask, only the two corners at x = 20 remain.
                Assert.Equal(2, count);
                Assert.All(corners.Take(count), c => Assert.True(c.X < 32));
            }
        }
    }
}
