/*
 * Tree walk state: a current node pointer, the current level and the maximum level.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct TreeNodeIterator {
        public IntPtr node;
        public Int32 level;
        public Int32 max_level;
    }
}
