/*
 * Hash chain node: a 32-bit hash value and a next pointer.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SparseNode {
        public UInt32 hashval;
        public IntPtr next;
    }
}
