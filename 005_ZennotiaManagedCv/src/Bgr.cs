using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// One pixel: three channels in memory order blue, green, red.
    /// The field order is the pixel layout the accessors read from native memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Bgr<T> where T : unmanaged
    {
        public T B;
        public T G;
        public T R;
    }
}
