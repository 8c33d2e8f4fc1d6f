using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// One pixel: three channels in memory order red, green, blue.
    /// The field order is the pixel layout the accessors read from native memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Rgb<T> where T : unmanaged
    {
        public T R;
        public T G;
        public T B;
    }
}
