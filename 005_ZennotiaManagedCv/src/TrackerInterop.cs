/*
 * Four sequential records for a 3D tracker. Camera intrinsics hold a principal point, a two-float
 * focal length and four distortion terms. Camera info holds a validity byte, a 4×4 float matrix
 * and a principal point. The remaining two records are 2D and 3D tracked points, each keyed by an
 * int id.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct TrackerCameraIntrinsics3D
    {
        public Point2D32f principal_point;    // in pixel coordinates
        public FloatBuffer2 focal_length;
        public FloatBuffer4 distortion;      // (k_1, k_2, p_1, p_2)
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TrackerCameraInfo3D
    {
        public byte valid;
        public Float4x4Buffer mat;
        public Point2D32f principal_point;    // in pixel coordinates
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Tracker2DTrackedObject3D
    {
        public Int32 id;
        public Point2D32f p;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct TrackerTrackedObject3D
    {
        public Int32 id;
        public Point3D32f p;
    }
}
