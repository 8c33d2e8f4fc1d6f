/*
 * Voronoi diagram wrapper whose layout is exactly VoronoiDiagram2DFields.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct VoronoiDiagram2D {
        public VoronoiDiagram2DFields fields;
    }
}
