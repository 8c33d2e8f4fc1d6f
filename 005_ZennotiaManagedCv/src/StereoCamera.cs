using System;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The fixed buffer sizes set every field offset, for example coeffs is 18 doubles, 144 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct StereoCamera
    {
        public NativeIntBlock12 camera;
        /// <summary>
        /// Nine floats, a 3x3 matrix, stored inline.
        /// </summary>
        public FloatBuffer9 fundMatr;       // fundamental matrix
        public Point3D32fBuffer epipole;        // epipoles
        public fixed float quad[16];           // main quadrangle, CvPoint2D32f[2][4]
        public DoubleBuffer18 coeffs;         // rectification coefficients

        // rectified images ROIs after rectification
        public fixed float border[16];       // CvPoint2D32f[2][4]
        /// <summary>
        /// warpSize follows the 64-byte border buffer.
        /// </summary>
        public Size2D32s warpSize;
        public IntPtr lineCoeffs;
        public Int32 needSwapCameras; // flag set to 1 if need to swap cameras for good reconstruction
        public FloatBuffer9 rotMatrix;        //matrix which contains rotation relatively to new ortho-basis
        public FloatBuffer3 transVector;      //vector which contains shift relatively to new ortho-basis
    }
}
