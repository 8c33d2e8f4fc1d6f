/*
 * Node record beginning with SetElemFields, followed by a float point and a radius.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct VoronoiNode2DFields {
        public SetElemFields set_elem_fields;
        public Point2D32f pt;
        public float radius; // distance to the nearest sites
    }
}
