/*
 * SURF keypoint: a position, laplacian and size as ints, and direction and Hessian as floats.
 */
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SURFPoint
    {
        public Point2D32f pt;
        public int laplacian;
        public int size;
        public float dir;
        public float hessian;
    }
}
