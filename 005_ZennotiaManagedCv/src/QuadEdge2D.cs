/*
 * Wrapper struct whose layout is exactly QuadEdge2DFields.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct QuadEdge2D {
        public QuadEdge2DFields fields;
    }
}
