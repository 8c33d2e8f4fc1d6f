/*
 * Edge record: inline node and site blocks of type NativeIntBlock8, then a NativeIntBlock16 next
 * block.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct VoronoiEdge2DFields {
        public NativeIntBlock8 node;
        public NativeIntBlock8 site;
        public NativeIntBlock16 next;
    }
}
