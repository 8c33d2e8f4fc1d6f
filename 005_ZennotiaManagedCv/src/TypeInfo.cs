/*
 * Native type registration record: flags, header size, prev and next pointers, a name pointer, and
 * five cdecl callbacks marshalled as function pointers. Delegates stored here must stay referenced
 * while native code can still call them.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct TypeInfo {
        public Int32 flags;
        public Int32 header_size;
        public IntPtr prev;
        public IntPtr next;
        public IntPtr type_name;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public IsInstanceFunc is_instance;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public ReleaseFunc release;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public ReadFunc read;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public WriteFunc write;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public CloneFunc clone;
    }
}
