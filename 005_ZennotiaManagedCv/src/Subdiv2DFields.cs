/*
 * Planar subdivision header: graph fields, a quad-edge count, a geometry validity int, the recent
 * edge, and the top-left and bottom-right corners.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Subdiv2DFields {
        public GraphFields graph_fields;
        public Int32 quad_edges;
        public Int32 is_geometry_valid;
        public Subdiv2DEdge recent_edge;
        public Point2D32f topleft;
        public Point2D32f bottomright;
    }
}
