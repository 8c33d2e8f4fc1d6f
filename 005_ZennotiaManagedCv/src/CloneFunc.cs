using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Returns a copy of the structure; Cdecl, keep the delegate referenced while native code holds
    /// it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate IntPtr CloneFunc(IntPtr struct_ptr);
}
