using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// One pixel: three channels in memory order L*, a*, b*.
    /// The field order is the pixel layout the accessors read from native memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Lab<T> where T : unmanaged
    {
        public T L;
        public T A;
        public T B;
    }
}
