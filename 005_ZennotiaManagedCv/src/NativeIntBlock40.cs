using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Ten native pointers inline (CV_MAX_ARR), such as uchar* ptr[10] of CvNArrayIterator.
    /// Each item is pointer-sized, so the block is 10 * 4 bytes on 32-bit and 10 * 8 on 64-bit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NativeIntBlock40
    {
        public IntPtr item0;
        public IntPtr item1;
        public IntPtr item2;
        public IntPtr item3;
        public IntPtr item4;
        public IntPtr item5;
        public IntPtr item6;
        public IntPtr item7;
        public IntPtr item8;
        public IntPtr item9;
    }
}
