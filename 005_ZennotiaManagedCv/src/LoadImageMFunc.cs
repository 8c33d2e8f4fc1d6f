/*
 * Same cdecl shape as LoadImageFunc: a filename pointer and a colorness int in, a native pointer
 * out.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate IntPtr LoadImageMFunc(IntPtr filename, int colorness);
}
