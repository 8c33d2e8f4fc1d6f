/*
 * Cdecl callback taking storage and struct pointers, a name marshalled as an ANSI LPStr string,
 * and an AttrList.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void WriteFunc(IntPtr storage,
                            [MarshalAs(UnmanagedType.LPStr)]string name,
                            IntPtr struct_ptr,
                            AttrList attributes);
}
