/*
 * Node of a doubly linked block list: neighbour pointers, starting element index, element count
 * and data pointer.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SeqBlock {
        public IntPtr prev;
        public IntPtr next;
        public Int32 start_index;
        public Int32 count;
        public IntPtr data;
    }
}
