/*
 * Overlays 64-bit signed, unsigned and double views at offset 0, so writing one field changes what
 * the others read.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Explicit, Pack = 8)]
    internal struct Int64DoubleUnion {
        [FieldOffset(0)]
        public Int64 i;
        [FieldOffset(0)]
        public UInt64 u;
        [FieldOffset(0)]
        public double f;
    }
}
