/*
 * Doubly linked native memory block header holding previous and next pointers.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct MemBlock {
        public IntPtr prev;
        public IntPtr next;
    }
}
