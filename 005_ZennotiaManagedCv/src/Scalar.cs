/*
 * Stores four doubles in declaration order so that a pointer to one can be handed to native calls.
 * Each shorter constructor forwards to the four-argument one.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Four doubles, the layout of OpenCV's CvScalar; components not given to a constructor are 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Scalar
    {
        public double val0;
        public double val1;
        public double val2;
        public double val3;

        /// <summary>
        /// new Scalar(7) yields val0 = 7, with the other three components zero.
        /// </summary>
        public Scalar(double val0) : this(val0, 0, 0, 0)
        {
        }

        public Scalar(double val0, double val1) : this(val0, val1, 0, 0)
        {
        }

        public Scalar(double val0, double val1, double val2) : this(val0, val1, val2, 0)
        {
        }

        public Scalar(double val0, double val1, double val2, double val3)
        {
            this.val0 = val0;
            this.val1 = val1;
            this.val2 = val2;
            this.val3 = val3;
        }
    }
}
