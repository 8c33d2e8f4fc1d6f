using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_GRAPH_FIELDS: a set whose elements are the vertices, plus the set of edges (CvGraph).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct GraphFields {
        public SetFields set_fields;
        public IntPtr edges;

        public int flags => (int)set_fields.sequence_fields.tree_node_fields.flags;
        public int active_count => set_fields.active_count;
    }
}
