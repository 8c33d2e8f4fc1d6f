/*
 * Native graph vertex record: the shared vertex fields followed by a contour pointer.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct LCMNode {
        public GraphVertexFields graph_vertex_fields;
        public IntPtr contour;
    }
}
