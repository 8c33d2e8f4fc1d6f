using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// One pixel: three channels in memory order X, Y, Z.
    /// The field order is the pixel layout the accessors read from native memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Xyz<T> where T : unmanaged
    {
        public T X;
        public T Y;
        public T Z;
    }
}
