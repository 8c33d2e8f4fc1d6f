/*
 * Cdecl mouse handler receiving an event id, x and y, a WindowEventFlag set and a user pointer.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void MouseCallback(WindowEventId eventId, Int32 x, Int32 y, WindowEventFlag flags, IntPtr param);
}
