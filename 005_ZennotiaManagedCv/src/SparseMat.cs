/*
 * Native sparse matrix header: type, dims and reference counts, heap and hash table pointers, hash
 * size, value and index offsets, and an inline 32-int size array.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SparseMat {
        public Int32 type;
        public Int32 dims;
        public IntPtr refcount;
        public Int32 hdr_refcount;
        public IntPtr heap;
        public IntPtr hashtable;
        public Int32 hashsize;
        public Int32 valoffset;
        public Int32 idxoffset;
        public IntBuffer32 size;
    }
}
