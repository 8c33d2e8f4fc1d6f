/*
 * Native moment set of eighteen doubles in fixed order. It holds ten spatial moments m00–m03, then
 * seven central moments mu20–mu03, then inv_sqrt_m00. Reordering fields would break the copy by
 * position.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Moments {
        public double m00;
        public double m10;
        public double m01;
        public double m20;
        public double m11;
        public double m02;
        public double m30;
        public double m21;
        public double m12;
        public double m03;
        public double mu20;
        public double mu11;
        public double mu02;
        public double mu30;
        public double mu21;
        public double mu12;
        public double mu03;
        public double inv_sqrt_m00;
    }
}
