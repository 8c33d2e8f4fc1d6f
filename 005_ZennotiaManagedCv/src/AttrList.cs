using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// OpenCV's CvAttrList: attr points at a null-terminated array of name/value string pairs,
    /// next at the following list or is zero.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct AttrList
    {
        public IntPtr attr;
        public IntPtr next;
    }
}
