/*
 * Site record holding two NativeIntBlock8 fields, node then edge.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct VoronoiSite2DFields {
        public NativeIntBlock8 node;
        public NativeIntBlock8 edge;
    }
}
