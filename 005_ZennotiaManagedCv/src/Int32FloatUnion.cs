/*
 * Reinterprets one 32-bit value as signed int, unsigned int or float, because all three fields
 * share offset 0.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Explicit, Pack = 8)]
    internal struct Int32FloatUnion {
        [FieldOffset(0)]
        public int i;
        [FieldOffset(0)]
        public uint u;
        [FieldOffset(0)]
        public float f;
    }
}
