/*
 * Native plugin function entry: current and default function addresses, names marshalled as an
 * ANSI LPStr string, then two ints.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PluginFuncInfo {
        public IntPtr func_addr;
        public IntPtr default_func_addr;
        [MarshalAs(UnmanagedType.LPStr)]
        public string func_names;
        public Int32 search_modules;
        public Int32 loaded_from;
    }
}
