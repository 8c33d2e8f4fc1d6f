/*
 * Twelve doubles for the X, Y and Z coefficients, each with plain, A, B and AB terms (3 × 4), in
 * fixed native order.
 */
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct StereoLineCoeff
    {
        public double Xcoef;
        public double XcoefA;
        public double XcoefB;
        public double XcoefAB;
        public double Ycoef;
        public double YcoefA;
        public double YcoefB;
        public double YcoefAB;
        public double Zcoef;
        public double ZcoefA;
        public double ZcoefB;
        public double ZcoefAB;
    }
}
