/*
 * Cdecl callback taking a storage pointer and a raw FileNode pointer, returning an IntPtr.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate IntPtr ReadFunc(IntPtr storage, FileNode* node);
}
