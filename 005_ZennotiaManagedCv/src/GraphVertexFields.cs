using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_GRAPH_VERTEX_FIELDS: flags and the first incident edge (CvGraphVtx).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct GraphVertexFields {
        public Int32 flags;
        public IntPtr first;
    }
}
