/*
 * Native n-dimensional matrix header: type and dims, reference counters, a MatData field, then an
 * inline dimension buffer.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct MatND {
        public Int32 type;
        public Int32 dims;
        public IntPtr refcount;
        public Int32 hdr_refcount;
        public MatData data;

        public MatNDDimBuffer dim;
    }
}
