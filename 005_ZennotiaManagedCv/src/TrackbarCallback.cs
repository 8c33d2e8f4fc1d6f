/*
 * Cdecl trackbar handler receiving the slider position as an int.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void TrackbarCallback(int pos);
}
