using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// name and version are marshalled as LPStr strings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ModuleInfo {
        public IntPtr next;
        [MarshalAs(UnmanagedType.LPStr)]
        public string name;
        [MarshalAs(UnmanagedType.LPStr)]
        public string version;
        public IntPtr func_tab;
    }
}
