using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// A node of a file storage: its tag, type info and the int, real, string or collection it holds (CvFileNode).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct FileNode {
        public Int32 tag;
        public IntPtr info;
        public FileNodeData data;
    }
}
