/*
 * Voronoi site: VoronoiSite2DFields followed by an inline next block.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct VoronoiSite2D {
        public VoronoiSite2DFields fields;
        public NativeIntBlock8 next;
    }
}
