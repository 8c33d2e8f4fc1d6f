/*
 * Cdecl trackbar handler receiving the position plus a user data pointer.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void TrackbarCallback2(int pos, IntPtr userdata);
}
