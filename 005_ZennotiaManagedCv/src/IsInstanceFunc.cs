/*
 * Cdecl native callback that takes a struct pointer and returns an int.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int IsInstanceFunc(IntPtr struct_ptr);
}
