using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The value of a file node: which member holds it follows the node's tag.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct FileNodeData {
        [FieldOffset(0)] public double f;
        [FieldOffset(0)] public Int32 i;
        [FieldOffset(0)] public CvString str;
        [FieldOffset(0)] public IntPtr seq;
        [FieldOffset(0)] public IntPtr map;
    }
}
