/*
 * Quad-edge record: an int flags word, then inline pt and next blocks.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct QuadEdge2DFields {
        public Int32 flags;
        public NativeIntBlock16 pt;
        public Subdiv2DEdgeBuffer next;
    }
}
