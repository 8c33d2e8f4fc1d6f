using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Four native pointers inline, such as CvSubdiv2DPoint* pt[4].
    /// Each item is pointer-sized, so the block is 4 * 4 bytes on 32-bit and 4 * 8 on 64-bit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NativeIntBlock16
    {
        public IntPtr item0;
        public IntPtr item1;
        public IntPtr item2;
        public IntPtr item3;
    }
}
