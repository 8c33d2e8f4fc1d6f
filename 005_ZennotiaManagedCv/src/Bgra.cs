using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// One pixel: four channels in memory order blue, green, red, alpha.
    /// The field order is the pixel layout the accessors read from native memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Bgra<T> where T : unmanaged
    {
        public T B;
        public T G;
        public T R;
        public T A;
    }
}
