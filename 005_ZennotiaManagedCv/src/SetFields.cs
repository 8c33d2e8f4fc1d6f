/*
 * Set header extending SequenceFields with a free-element list pointer and an active element
 * count.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SetFields
    {
        public SequenceFields sequence_fields;
        public IntPtr free_elems;
        public int active_count;
    }
}
