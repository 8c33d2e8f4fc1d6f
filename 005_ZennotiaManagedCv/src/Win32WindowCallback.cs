/*
 * Cdecl window message hook: a window handle, a message id, two 32-bit parameters and user data;
 * it returns an int.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int Win32WindowCallback(IntPtr hWnd, UInt32 msg, UInt32 wPARAM, UInt32 lPARAM, IntPtr userData);
}
