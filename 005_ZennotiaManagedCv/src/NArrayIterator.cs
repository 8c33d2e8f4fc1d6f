/*
 * Native n-array iterator state: count, dims and size, then ptr and hdr as NativeIntBlock40 blocks
 * around a 32-int stack.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct NArrayIterator {
        public Int32 count;
        public Int32 dims;
        public Size2D32s size;
        public NativeIntBlock40 ptr;
        public IntBuffer32 stack;
        public NativeIntBlock40 hdr;
    }
}
