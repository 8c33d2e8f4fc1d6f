/*
 * Set element header: a SeqFlag flags word followed by the next_free link.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SetElemFields {
        public SeqFlag flags;
        public IntPtr next_free;
    }
}
