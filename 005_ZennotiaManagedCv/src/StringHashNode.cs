/*
 * Hash table node: a 32-bit hash, an embedded CvString and a next pointer.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct StringHashNode {
        public UInt32 hashval;
        public CvString str;
        public IntPtr next;
    }
}
