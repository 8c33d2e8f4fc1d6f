/*
 * Voronoi node wrapper whose layout is VoronoiNode2DFields.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct VoronoiNode2D {
        public VoronoiNode2DFields fields;
    }
}
