/*
 * Tests contour finding and shape analysis. Rectangle draws a filled or hollow 80 by 60 block on a
 * 160 by 120 8-bit image, Find and the contour scanner turn it into point sequences held in a
 * memory storage, and Points copies a sequence's Point2D32s elements into tuples so results can be
 * compared as sorted corner lists. Polygon builds hand-made polygon sequences for the hull, defect
 * and shape-matching tests. Expected values come from closed forms over the corner constants, and
 * each sequence is used only while its storage is still open.
 */
using System;
using System.Linq;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class ContoursTests
    {
        // The filled rectangle every image test draws, corners inclusive.
        private const int X0 = 40, Y0 = 30, X1 = 119, Y1 = 89;

        public ContoursTests()
        {
            CvException.TurnRaiseException(true);
        }

        private static ManagedImage Rectangle(int hole = 0)
        {
            var img = new ManagedImage(new Size2D32s(160, 120), PixelDepth.Depth8U, 1);
            // Clears the image so that only the drawn block is nonzero.
            ManagedCvInvoke.SetZero(img);
            for (int y = Y0; y <= Y1; y++)
                for (int x = X0; x <= X1; x++)
                {
                    // With hole = 10, pixels with 50 < x < 109 and 40 < y < 79 are skipped,
                    // leaving a frame 11 pixels thick on every side.
                    bool inHole = x > X0 + hole && x < X1 - hole && y > Y0 + hole && y < Y1 - hole;
                    // With hole 0, inHole would be true for every interior pixel, so the hole == 0
                    // test is what makes the block solid.
                    if (hole == 0 || !inHole) ManagedCvInvoke.SetReal2D(img, y, x, 255);
                }
            return img;
        }

        private static (int, int)[] Points(IntPtr seq)
        {
            var s = new ManagedSeq((Seq*)seq);
            // Reads the element count from the header and reinterprets each element as a
            // Point2D32s, so this is only valid for sequences of 32-bit integer points.
            return Enumerable.Range(0, s.ToCvSeqPointer()->fields.total)
                .Select(i => *(Point2D32s*)ManagedCvInvoke.GetSeqElem(s, i)).Select(p => (p.X, p.Y)).ToArray();
        }

        /// <summary>
        /// Listed in ascending tuple order, x first and then y, to match the OrderBy applied to
        /// results.
        /// </summary>
        private static readonly (int, int)[] Corners = { (X0, Y0), (X0, Y1), (X1, Y0), (X1, Y1) };

        private static ManagedSeq Polygon(ManagedMemStorage storage, params int[] xy)
        {
            // Gives the sequence a Point2DSeq-sized header, the same header size the contours from
            // Find use.
            var seq = ManagedCvInvoke.CreateSeq(SeqFlag.Polygon, sizeof(Point2DSeq), sizeof(Point2D32s), storage);
            for (int i = 0; i < xy.Length; i += 2)
            {
                var p = new Point2D32s(xy[i], xy[i + 1]);
                // SeqPush copies the element from the given address, so the one stack local p can
                // be reused on every pass.
                ManagedCvInvoke.SeqPush(seq, (IntPtr)(&p));
            }
            return seq;
        }

        private static IntPtr Find(ManagedImage img, ManagedMemStorage storage, ContourApproxMethod method)
        {
            IntPtr first = IntPtr.Zero;
            // List mode returns every contour as a flat list and writes the first one's address
            // into first; the return value is the number of contours found.
            Assert.Equal(1, CvInvoke.FindContours((IntPtr)img.ToCvArrPointer(), (IntPtr)storage.ToCvMemStoragePointer(),
                (IntPtr)(&first), sizeof(Point2DSeq), ContourRetrMode.List, method));
            return first;
        }

        [Fact]
        public void FindContoursWithTheDefaultHeaderFindsTheClosedRectangle()
        {
            using (var img = Rectangle()) using (var color = new ManagedImage(new Size2D32s(16, 16), PixelDepth.Depth8U, 3))
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                IntPtr first = IntPtr.Zero;
                // Called with its default arguments; the asserts show what those produce: a
                // Point2DSeq header, closed polygon flags and corner-only points.
                Assert.Equal(1, CvInvoke.FindContours((IntPtr)img.ToCvArrPointer(), (IntPtr)storage.ToCvMemStoragePointer(), (IntPtr)(&first)));
                var contour = (Point2DSeq*)first;
                Assert.Equal(sizeof(Point2DSeq), contour->fields.sequence_fields.tree_node_fields.header_size);
                // The bounding rect is inclusive, so its size is 80 by 60 pixels.
                Assert.Equal(new Rect(X0, Y0, X1 - X0 + 1, Y1 - Y0 + 1), contour->fields.rect);
                // Only the four corners remain, because straight runs are compressed to their
                // endpoints.
                Assert.Equal(Corners, Points(first).OrderBy(p => p));
                Assert.True(CvInvoke.IS_SEQ_CLOSED(first) && CvInvoke.IS_SEQ_CURVE(first) && CvInvoke.IS_SEQ_POLYGON(first));
                Assert.False(CvInvoke.IS_SEQ_HOLE(first));

                // The address is taken outside the lambda because capturing first would move it
                // into a closure object, where the & operator is not allowed.
                IntPtr none = (IntPtr)(&first);
                // A 3-channel image is rejected before any contour is written.
                var ex = Assert.Throws<CvException>(() => CvInvoke.FindContours((IntPtr)color.ToCvArrPointer(), (IntPtr)storage.ToCvMemStoragePointer(), none));
                Assert.Equal(ErrorCode.StsUnsupportedFormat, ex.Status);
            }
        }

        [Fact]
        public void ContourScannerReturnsTheOuterContourAndTheHole()
        {
            using (var img = Rectangle(hole: 10)) using (var plain = Rectangle())
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                using (var scanner = ManagedCvInvoke.StartFindContours(img, storage))
                {
                    // The hollow rectangle yields exactly two contours, the outer border and then
                    // the hole, after which the scanner returns null.
                    var outer = ManagedCvInvoke.FindNextContour(scanner);
                    var inner = ManagedCvInvoke.FindNextContour(scanner);
                    Assert.True(ManagedCvInvoke.FindNextContour(scanner).ToNativePointer() == null);
                    foreach (var c in new[] { outer, inner })
                        Assert.True(ManagedCvInvoke.IS_SEQ_CLOSED(c) && ManagedCvInvoke.IS_SEQ_CURVE(c) && ManagedCvInvoke.IS_SEQ_POLYGON(c));
                    Assert.False(ManagedCvInvoke.IS_SEQ_HOLE(outer));
                    Assert.True(ManagedCvInvoke.IS_SEQ_HOLE(inner));
                    Assert.Equal(Corners, Points((IntPtr)outer.ToCvSeqPointer()).OrderBy(p => p));
                }

                // Repeats the scan through the raw pointer functions on the solid rectangle, which
                // has a single contour.
                IntPtr raw = CvInvoke.StartFindContours((IntPtr)plain.ToCvArrPointer(), (IntPtr)storage.ToCvMemStoragePointer());
                IntPtr next = CvInvoke.FindNextContour(raw);
                Assert.Equal(IntPtr.Zero, CvInvoke.FindNextContour(raw));
                // EndFindContours takes the scanner's address and returns the first contour found,
                // which is the one FindNextContour already returned.
                Assert.Equal(next, CvInvoke.EndFindContours((IntPtr)(&raw)));
                Assert.Equal(Corners, Points(next).OrderBy(p => p));
            }
        }

        [Fact]
        public void AreaLengthsAndEnclosingCircleMatchTheRectangle()
        {
            using (var img = Rectangle()) using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                var contour = new ManagedSeq((Seq*)Find(img, storage, ContourApproxMethod.ApproxSimple));
                // Corner distances, 79 and 59, rather than pixel counts, because the contour runs
                // through the border pixels' centres: area 79 × 59 = 4661 and perimeter 2 × (79 +
                // 59) = 276.
                int w = X1 - X0, h = Y1 - Y0;
                // The signed area's sign depends on the contour's orientation, so only its
                // magnitude is checked.
                Assert.Equal(w * h, Math.Abs(ManagedCvInvoke.ContourArea(contour)), 6);
                Assert.Equal(2 * (w + h), ManagedCvInvoke.ArcLength(contour), 6);
                Assert.Equal(2 * (w + h), ManagedCvInvoke.ContourPerimeter(contour), 6);

                Point2D32f center;
                float radius;
                // A nonzero return means success; the circle must pass through the corners, with
                // centre (79.5, 59.5) and radius sqrt(79² + 59²) / 2 ≈ 49.30.
                Assert.NotEqual(0, CvInvoke.MinEnclosingCircle((IntPtr)contour.ToCvSeqPointer(), (IntPtr)(&center), (IntPtr)(&radius)));
                Assert.Equal((X0 + X1) / 2.0, center.X, 3);
                Assert.Equal((Y0 + Y1) / 2.0, center.Y, 3);
                Assert.Equal(Math.Sqrt(w * w + h * h) / 2, radius, 1);
            }
        }

        [Fact]
        public void MomentsOfTheFilledRectangleMatchTheClosedForms()
        {
            using (var img = Rectangle())
            {
                Moments m;
                // Binary mode counts each nonzero pixel as 1, so the 255 fill gives m00 equal to
                // the pixel count of 80 × 60 = 4800.
                CvInvoke.Moments((IntPtr)img.ToCvArrPointer(), (IntPtr)(&m), true);
                double w = X1 - X0 + 1, h = Y1 - Y0 + 1, area = w * h;
                // A run of n consecutive integers has variance (n² − 1) / 12, so mu20 = 4800 ×
                // 6399 / 12 = 2,559,600 and mu02 = 4800 × 3599 / 12 = 1,439,600.
                double mu20 = area * (w * w - 1) / 12, mu02 = area * (h * h - 1) / 12;
                Assert.Equal(area, CvInvoke.GetSpatialMoment((IntPtr)(&m), 0, 0), 6);
                Assert.Equal((X0 + X1) / 2.0 * area, CvInvoke.GetSpatialMoment((IntPtr)(&m), 1, 0), 6);
                // m01 is read straight from the struct field rather than through the accessor.
                Assert.Equal((Y0 + Y1) / 2.0 * area, m.m01, 6);
                Assert.Equal(mu20, CvInvoke.GetCentralMoment((IntPtr)(&m), 2, 0), 4);
                Assert.Equal(mu02, CvInvoke.GetCentralMoment((IntPtr)(&m), 0, 2), 4);
                // The block is symmetric about its centre in both axes, so the mixed central
                // moment is zero.
                Assert.Equal(0, CvInvoke.GetCentralMoment((IntPtr)(&m), 1, 1), 4);
                // Second-order moments are normalized by m00 raised to 1 + 2 / 2 = 2.
                double nu20 = mu20 / (area * area), nu02 = mu02 / (area * area);
                Assert.Equal(nu20, CvInvoke.GetNormalizedCentralMoment((IntPtr)(&m), 2, 0), 9);

                // Seven Hu invariants; since nu11 is zero, the first is nu20 + nu02 and the second
                // reduces to (nu20 − nu02)².
                double* hu = stackalloc double[7];
                CvInvoke.GetHuMoments((IntPtr)(&m), (IntPtr)hu);
                Assert.Equal(nu20 + nu02, hu[0], 9);
                Assert.Equal((nu20 - nu02) * (nu20 - nu02), hu[1], 9);
            }
        }

        [Fact]
        public void ApproxPolyReducesTheFullOutlineToItsCorners()
        {
            using (var img = Rectangle()) using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                var full = new ManagedSeq((Seq*)Find(img, storage, ContourApproxMethod.ApproxNone));
                // With ApproxNone every border pixel is kept: 2 × (79 + 59) = 276 points around an
                // 80 by 60 block.
                Assert.Equal(2 * (X1 - X0 + Y1 - Y0), full.ToCvSeqPointer()->fields.total);
                // Douglas–Peucker with a tolerance of 1 pixel collapses each straight edge to its
                // endpoints.
                var poly = ManagedCvInvoke.ApproxPoly(full, sizeof(Point2DSeq), storage, PolyAproxMethod.DP, 1.0);
                Assert.Equal(Corners, Points((IntPtr)poly.ToCvSeqPointer()).OrderBy(p => p));
                Assert.True(ManagedCvInvoke.IS_SEQ_POLYGON(poly));
            }
        }

        [Fact]
        public void ConvexHullConvexityAndDefectsOfANotchedSquare()
        {
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                // A 100 by 100 square whose top edge dips to the vertex (50, 40), which makes the
                // outline non-convex.
                var notched = Polygon(storage, 0, 0, 50, 40, 100, 0, 100, 100, 0, 100);
                Assert.Equal(0, ManagedCvInvoke.CheckContourConvexity(notched));

                // With the last argument true, the hull holds copies of the points rather than
                // references.
                var hull = ManagedCvInvoke.ConvexHull2(notched, storage, OrientationType.ClockWise, true);
                Assert.Equal(new[] { (0, 0), (0, 100), (100, 0), (100, 100) }, Points((IntPtr)hull.ToCvSeqPointer()).OrderBy(p => p));
                Assert.Equal(1, ManagedCvInvoke.CheckContourConvexity(hull));

                // With false, the hull holds pointers into notched, the form ConvexityDefects
                // takes.
                var hullRefs = ManagedCvInvoke.ConvexHull2(notched, storage, OrientationType.ClockWise, false);
                var defects = ManagedCvInvoke.ConvexityDefects(notched, hullRefs, storage);
                Assert.Equal(1, defects.ToCvSeqPointer()->fields.total);
                // CvConvexityDefect: start, end and depth_point pointers, then the float depth.
                byte* d = (byte*)ManagedCvInvoke.GetSeqElem(defects, 0);
                // The third pointer in the defect is its depth point; the notch vertex lies 40
                // below the hull edge y = 0, which is the depth checked next.
                var deepest = *((Point2D32s**)d)[2];
                Assert.Equal((50, 40), (deepest.X, deepest.Y));
                // The depth float follows the three pointers in the defect record.
                Assert.Equal(40f, *(float*)(d + 3 * sizeof(IntPtr)), 3);
            }
        }

        [Fact]
        public void MatchShapesIgnoresScaleButTellsShapesApart()
        {
            using (var storage = ManagedCvInvoke.CreateMemStorage())
            {
                // An L-shaped outline; scaled is the same shape three times larger and other is a
                // triangle.
                int[] l = { 0, 0, 30, 0, 30, 10, 10, 10, 10, 50, 0, 50 };
                var shape = Polygon(storage, l);
                var scaled = Polygon(storage, l.Select(v => v * 3).ToArray());
                var other = Polygon(storage, 0, 0, 40, 0, 20, 30);
                double same = ManagedCvInvoke.MatchShapes(shape, scaled, ContourMatchMethod.I1);
                // I1 compares Hu moment invariants, which do not change with scale, so the scaled
                // copy scores near zero.
                Assert.True(same < 1e-3);
                Assert.True(ManagedCvInvoke.MatchShapes(shape, other, ContourMatchMethod.I1) > 100 * same + 0.01);
            }
        }

        [Fact]
        public void FitLineFollowsCollinearPoints()
        {
            // One row of six 2-channel float points (i, 2i + 1), all on the line y = 2x + 1.
            using (var pts = new ManagedMat(1, 6, MatFlag.CV32FC2))
            {
                float* p = (float*)pts.ToCvMatPointer()->data.ptr;
                for (int i = 0; i < 6; i++) { p[2 * i] = i; p[2 * i + 1] = 2 * i + 1; }
                // The fitted line comes back as (vx, vy, x0, y0): a unit direction and a point on
                // the line.
                float* line = stackalloc float[4];
                CvInvoke.FitLine((IntPtr)pts.ToCvArrPointer(), DistanceType.L2, 0, 0.01, 0.01, (IntPtr)line);
                // The direction must be parallel to (1, 2) and of unit length, with the sign left
                // unchecked, and the point must satisfy y0 = 2·x0 + 1.
                Assert.Equal(0, 2 * line[0] - line[1], 4);
                Assert.Equal(1, line[0] * line[0] + line[1] * line[1], 4);
                Assert.Equal(0, line[3] - 2 * line[2] - 1, 4);
            }
        }
    }
}
