using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// One pixel: three channels in memory order Y, Cr, Cb.
    /// The field order is the pixel layout the accessors read from native memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct YCrCb<T> where T : unmanaged
    {
        public T Y;
        public T Cr;
        public T Cb;
    }
}
