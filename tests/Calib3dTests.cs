/*
 * Tests the wrapper's camera-geometry calls by building known inputs in double matrices, running a
 * call through ManagedCvInvoke or through the raw pointer entry points of CvInvoke, and checking
 * the output against values computed in C# from closed forms. The constructor switches OpenCV
 * errors into CvException throws, which the homography test's error case relies on. Mat64, At and
 * P are the shared helpers: fill a matrix row by row, read one element as a double, and pass a
 * matrix's native pointer as an IntPtr to the CvInvoke overloads.
 */
using System;
using Xunit;
using Zennotia.ManagedCv;

namespace Zennotia.ManagedCv.Tests
{
    public unsafe class Calib3dTests
    {
        public Calib3dTests()
        {
            // xUnit builds a new instance for every test, so this runs before each one; without
            // it, the assertions that expect a CvException would see no throw.
            CvException.TurnRaiseException(true);
        }

        // A rows x cols CV_64FC1 matrix filled row by row.
        private static ManagedMat Mat64(int rows, int cols, params double[] values)
        {
            var m = new ManagedMat(rows, cols, MatFlag.CV64FC1);
            // Value i goes to row i / cols and column i % cols, so with cols 2 value 5 lands at
            // row 2, column 1; only the first values.Length cells are written.
            for (int i = 0; i < values.Length; i++)
                ManagedCvInvoke.SetReal2D(m, i / cols, i % cols, values[i]);
            return m;
        }

        private static double At(ManagedArr a, int r, int c) => ManagedCvInvoke.GetReal2D(a, r, c);

        private static IntPtr P(ManagedArr a) => (IntPtr)a.ToCvArrPointer();

        [Fact]
        public void FindHomographyRecoversTheMappingOfFourPointPairs()
        {
            // A known homography with h[8] = 1, so dividing the recovered matrix by its own H[2,2]
            // removes the free scale before comparing entry by entry.
            double[] h = { 1.2, 0.1, 5, -0.05, 0.9, 8, 0.001, 0.002, 1 };
            double[] src = { 0, 0, 100, 0, 100, 80, 0, 80 };
            var dst = new double[8];
            for (int i = 0; i < 4; i++)
            {
                // Applies the projective map, where w is the third homogeneous coordinate; for the
                // corner (100, 0), w = 0.1 + 1 = 1.1, giving x' = 125 / 1.1 ≈ 113.64 and y' = 3 /
                // 1.1 ≈ 2.727.
                double x = src[2 * i], y = src[2 * i + 1], w = h[6] * x + h[7] * y + h[8];
                dst[2 * i] = (h[0] * x + h[1] * y + h[2]) / w;
                dst[2 * i + 1] = (h[3] * x + h[4] * y + h[5]) / w;
            }
            using (var s = Mat64(4, 2, src))
            using (var d = Mat64(4, 2, dst))
            using (var H = new ManagedMat(3, 3, MatFlag.CV64FC1))
            {
                // A return of 1 means a homography was found; four exact, noise-free pairs fix all
                // eight degrees of freedom, so the entries must match to six places.
                Assert.Equal(1, ManagedCvInvoke.FindHomography(s, d, H));
                for (int i = 0; i < 9; i++)
                    Assert.Equal(h[i], At(H, i / 3, i % 3) / At(H, 2, 2), 6);
            }
            // Fewer than four pairs determine no homography: OpenCV's error reaches the caller.
            using (var s = Mat64(3, 2, 0, 0, 1, 0, 0, 1))
            using (var H = new ManagedMat(3, 3, MatFlag.CV64FC1))
                Assert.Equal(ErrorCode.StsVecLengthErr, Assert.Throws<CvException>(() => ManagedCvInvoke.FindHomography(s, s, H)).Status);
        }

        [Fact]
        public void Rodrigues2TurnsARotationVectorIntoItsMatrixAndBack()
        {
            // The vector's length is the rotation angle t and r / t is the unit axis k; here t =
            // sqrt(0.38) ≈ 0.616 rad.
            double[] r = { 0.3, -0.2, 0.5 };
            double t = Math.Sqrt(r[0] * r[0] + r[1] * r[1] + r[2] * r[2]);
            double[] k = { r[0] / t, r[1] / t, r[2] / t };
            using (var rvec = Mat64(3, 1, r))
            using (var R = new ManagedMat(3, 3, MatFlag.CV64FC1))
            using (var back = new ManagedMat(3, 1, MatFlag.CV64FC1))
            {
                Assert.Equal(1, ManagedCvInvoke.Rodrigues2(rvec, R));
                // R = cos t I + (1 - cos t) k k^T + sin t [k]x
                double[] cross = { 0, -k[2], k[1], k[2], 0, -k[0], -k[1], k[0], 0 };
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                        Assert.Equal((i == j ? Math.Cos(t) : 0) + (1 - Math.Cos(t)) * k[i] * k[j] + Math.Sin(t) * cross[3 * i + j], At(R, i, j), 9);
                // The reverse conversion is unique only for angles below pi, and 0.616 rad lies
                // well inside that range, so the original vector must come back.
                Assert.Equal(1, ManagedCvInvoke.Rodrigues2(R, back));
                for (int i = 0; i < 3; i++)
                    Assert.Equal(r[i], At(back, i, 0), 9);
            }
        }

        [Fact]
        public void ProjectPoints2AndFindExtrinsicCameraParams2RoundTripThePose()
        {
            // Eight object points as x, y, z triples (n = 24 / 3); their z values vary, so the set
            // is not coplanar.
            double[] obj = { 0, 0, 0, 1, 0, 0, 0, 1, 0, 1, 1, 0, 0, 0, 1, 1, 0, 1, 0.5, 1, 0.5, 0.2, 0.7, 1 };
            int n = obj.Length / 3;
            double f = 500, cx = 320, cy = 240;
            // The z translation of 6 keeps every rotated point, whose z lies between 0 and 1
            // before rotation, in front of the camera.
            double[] rv = { 0.1, -0.2, 0.05 }, tv = { -0.5, -0.4, 6 };
            using (var objectPoints = Mat64(n, 3, obj))
            using (var K = Mat64(3, 3, f, 0, cx, 0, f, cy, 0, 0, 1))
            using (var rvec = Mat64(3, 1, rv))
            using (var tvec = Mat64(3, 1, tv))
            using (var R = new ManagedMat(3, 3, MatFlag.CV64FC1))
            using (var imagePoints = new ManagedMat(n, 2, MatFlag.CV64FC1))
            using (var rvec2 = new ManagedMat(3, 1, MatFlag.CV64FC1))
            using (var tvec2 = new ManagedMat(3, 1, MatFlag.CV64FC1))
            {
                // IntPtr.Zero as the distortion argument means no lens distortion, so the plain
                // pinhole formula checked below applies.
                CvInvoke.ProjectPoints2(P(objectPoints), P(rvec), P(tvec), P(K), IntPtr.Zero, P(imagePoints));
                ManagedCvInvoke.Rodrigues2(rvec, R);
                for (int i = 0; i < n; i++)
                {
                    var c = new double[3];
                    for (int j = 0; j < 3; j++)
                        c[j] = At(R, j, 0) * obj[3 * i] + At(R, j, 1) * obj[3 * i + 1] + At(R, j, 2) * obj[3 * i + 2] + tv[j];
                    Assert.Equal(f * c[0] / c[2] + cx, At(imagePoints, i, 0), 6);
                    Assert.Equal(f * c[1] / c[2] + cy, At(imagePoints, i, 1), 6);
                }
                // Recovers the pose from the eight exact 3D-to-2D correspondences and must give
                // back the vector and translation used for projection, to five places.
                CvInvoke.FindExtrinsicCameraParams2(P(objectPoints), P(imagePoints), P(K), IntPtr.Zero, P(rvec2), P(tvec2));
                for (int j = 0; j < 3; j++)
                {
                    Assert.Equal(rv[j], At(rvec2, j, 0), 5);
                    Assert.Equal(tv[j], At(tvec2, j, 0), 5);
                }
            }
        }

        [Fact]
        public void StereoBMFindsTheShiftBetweenTwoViews()
        {
            const int w = 160, h = 120, shift = 7;
            var rnd = new Random(5);
            // The seeded random texture gives every block a distinct pattern to match; it is shift
            // columns wider than the images so both views can be cut from it.
            var texture = new byte[h, w + shift];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w + shift; x++)
                    texture[y, x] = (byte)rnd.Next(256);
            var size = new Size2D32s(w, h);
            using (var left = new ManagedImage(size, PixelDepth.Depth8U, 1))
            using (var right = new ManagedImage(size, PixelDepth.Depth8U, 1))
            using (var disparity = new ManagedImage(size, PixelDepth.Depth32F, 1))
            {
                // A scene point seen at x + shift in the left view is seen at x in the right one.
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        ManagedCvInvoke.SetReal2D(left, y, x, texture[y, x]);
                        ManagedCvInvoke.SetReal2D(right, y, x, texture[y, x + shift]);
                    }
                // Creates native matcher state with 16 disparities; try/finally releases it even
                // when an assertion or the matcher throws.
                IntPtr state = CvInvoke.CreateStereoBMState(StereoBlockMatchMode.Basic, 16);
                try
                {
                    Assert.Equal(16, ((StereoBMState*)state)->numberOfDisparities);
                    CvInvoke.FindStereoCorrespondenceBM(P(left), P(right), P(disparity), state);
                }
                finally
                {
                    // Release takes the address of the handle and clears it, which the assertion
                    // that follows checks.
                    CvInvoke.ReleaseStereoBMState((IntPtr)(&state));
                }
                Assert.Equal(IntPtr.Zero, state);
                // Samples a grid well inside the image, away from the borders where block matching
                // finds no full window, and allows a quarter pixel of error.
                for (int y = 30; y < 90; y += 10)
                    for (int x = 60; x < 140; x += 10)
                        Assert.Equal(shift, At(disparity, y, x), 0.25);
            }
        }
    }
}
