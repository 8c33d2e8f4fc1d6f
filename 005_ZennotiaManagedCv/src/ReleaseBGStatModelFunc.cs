/*
 * Cdecl callback that takes one background model pointer and returns nothing.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void ReleaseBGStatModelFunc(IntPtr bg_model);
}
