/*
 * Cdecl callback taking filename, image and parameter pointers and returning an int.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int SaveImageFunc(IntPtr filename, IntPtr image, IntPtr paramsPtr);
}
