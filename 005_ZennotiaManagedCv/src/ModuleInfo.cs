using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// name and version are marshalled as LPStr through ValueType.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ModuleInfo {
        public IntPtr next;
        [MarshalAs(UnmanagedType.LPStr)]
        public ValueType name;
        [MarshalAs(UnmanagedType.LPStr)]
        public ValueType version;
        public IntPtr func_tab;
    }
}
