/*
 * Cdecl callback taking a native filename pointer and a colorness int, returning a native image
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate IntPtr LoadImageFunc(IntPtr filename, int colorness);
}
