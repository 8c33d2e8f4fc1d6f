/*
 * Native vector list node: type, dims and count ints, a next pointer and a data pointer.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Vectors {
        public Int32 type;
        public Int32 dims;
        public Int32 count;
        public IntPtr next;
        public IntPtr data;
    }
}
