/*
 * Native sequence header: the tree-node header first, then total and element size, block and
 * storage pointers, and free-block and first-block links. Seq reads its flags and elem_size from
 * here.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SequenceFields {
        public TreeNodeFields tree_node_fields;
        public Int32 total;
        public Int32 elem_size;
        public IntPtr block_max;
        public IntPtr ptr;
        public Int32 delta_elems;
        public IntPtr storage;
        public IntPtr free_blocks;
        public IntPtr first;
    }
}
