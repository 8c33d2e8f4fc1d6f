/*
 * Native floating-point convolution kernel layout: column and row counts, anchor position, and a
 * pointer to the kernel values.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct ImageConvKernelFP {
        public Int32 nCols;
        public Int32 nRows;
        public Int32 anchorX;
        public Int32 anchorY;
        public IntPtr values;
    }
}
