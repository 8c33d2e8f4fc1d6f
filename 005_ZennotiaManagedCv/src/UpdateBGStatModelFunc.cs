/*
 * Cdecl callback taking current frame and background model pointers and returning an int.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int UpdateBGStatModelFunc(
        IntPtr curr_frame,
        IntPtr bg_model);
}
