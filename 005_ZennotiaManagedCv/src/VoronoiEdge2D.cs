/*
 * Voronoi edge wrapper with the layout of VoronoiEdge2DFields.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct VoronoiEdge2D {
        public VoronoiEdge2DFields fields;
    }
}
