using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Two native pointers inline, such as CvVoronoiSite2D* next[2].
    /// Each item is pointer-sized, so the block is 2 * 4 bytes on 32-bit and 2 * 8 on 64-bit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NativeIntBlock8
    {
        public IntPtr item0;
        public IntPtr item1;
    }
}
