using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SeqReaderFields {
        /// <summary>
        /// header_size comes first; the block pointers bound the reader's current block.
        /// </summary>
        public Int32 header_size;
        public IntPtr seq; // sequence, beign read
        public IntPtr block; // current block
        public IntPtr ptr; // pointer to element be read next
        public IntPtr block_min; // pointer to the first block
        public IntPtr block_max; // pointer to the last block
        public Int32 delta_index; // = seq->first->start_index
        public IntPtr prev_elem; // pointer to prev element
    }
}
