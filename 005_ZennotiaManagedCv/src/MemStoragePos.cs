/*
 * Storage position pair: a top pointer and a free_space int, mirroring two fields of MemStorage.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct MemStoragePos
    {
        public IntPtr top;
        public int free_space;
    }
}
