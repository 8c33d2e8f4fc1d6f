/*
 * Native memory storage header: a signature, bottom, top and parent pointers, a block size and the
 * remaining free space.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct MemStorage
    {
        public int signature;
        public IntPtr bottom;
        public IntPtr top;
        public IntPtr parent;
        public int block_size;
        public int free_space;
    }
}
