/*
 * Cdecl callback taking window name and image pointers, with no return value.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void ShowImageFunc(IntPtr windowname, IntPtr image);
}
