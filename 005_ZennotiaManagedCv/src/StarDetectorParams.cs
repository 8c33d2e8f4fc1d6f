/*
 * Five star-detector settings, all 32-bit ints, so the struct is 5 × 4 = 20 bytes with no padding.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct StarDetectorParams {
        public Int32 maxSize;
        public Int32 responseThreshold;
        public Int32 lineThresholdProjected;
        public Int32 lineThresholdBinarized;
        public Int32 suppressNonmaxSize;
    }
}
