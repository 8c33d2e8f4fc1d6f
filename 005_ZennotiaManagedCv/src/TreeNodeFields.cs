using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// flags comes first; the h_ links join siblings and the v_ links join parent and child.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct TreeNodeFields {
        public SeqFlag flags;
        public Int32 header_size;
        public IntPtr h_prev; //previous sequence
        public IntPtr h_next; //next sequence
        public IntPtr v_prev; //2nd previous sequence
        public IntPtr v_next; //2nd next sequence
    }
}
