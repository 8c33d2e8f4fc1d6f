/*
 * Random generator state held as a single 64-bit unsigned value.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Rng {
        public UInt64 Val;
    }
}
