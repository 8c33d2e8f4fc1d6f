using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// One pixel: one channel.
    /// The field order is the pixel layout the accessors read from native memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Gray<T> where T : unmanaged
    {
        public T Value;
    }
}
