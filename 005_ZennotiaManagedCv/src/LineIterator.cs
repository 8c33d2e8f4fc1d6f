/*
 * Native line-iterator layout: a position pointer followed by five ints: err, plus and minus
 * delta, and plus and minus step.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct LineIterator {
        public IntPtr ptr;
        public Int32 err;
        public Int32 plus_delta;
        public Int32 minus_delta;
        public Int32 plus_step;
        public Int32 minus_step;
    }
}
