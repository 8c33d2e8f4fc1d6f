/*
 * Iterator state: a matrix pointer, a current node pointer and the current index curidx.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SparseMatIterator {
        public IntPtr mat;
        public IntPtr node;
        public int curidx;
    }
}
