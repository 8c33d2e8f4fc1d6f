using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// One pixel: three channels in memory order hue, saturation, value.
    /// The field order is the pixel layout the accessors read from native memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Hsv<T> where T : unmanaged
    {
        public T H;
        public T S;
        public T V;
    }
}
