using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_GRAPH_EDGE_FIELDS: the next edges and the two vertices of each end (CvGraphEdge).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct GraphEdgeFields {
        public Int32 flags;
        public float weight;
        public IntPtr next0;
        public IntPtr next1;
        public IntPtr vtx0;
        public IntPtr vtx1;
    }
}
