/*
 * Native string record: a 32-bit length followed by a pointer to the characters.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct CvString {
        public Int32 len;
        public IntPtr ptr;
    }
}
