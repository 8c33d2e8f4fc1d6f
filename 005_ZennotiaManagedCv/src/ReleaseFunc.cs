/*
 * Cdecl callback given a pointer to a pointer, so native code can overwrite the caller's handle.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void ReleaseFunc(IntPtr* struct_dblptr);
}
