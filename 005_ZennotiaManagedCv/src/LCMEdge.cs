using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The graph_edge_fields member must come first so that a pointer to this struct can also be
    /// read as a plain graph edge.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LCMEdge {
        public GraphEdgeFields graph_edge_fields;
        public IntPtr chain; // "black edges"
        public float width; // width of "red edge", if thinning
        public Int32 index1; // indices of corresponding edges in the commont matrix
        public Int32 index2; // indices of corresponding edges in the commont matrix
    }
}
