/*
 * Float interval of min then max, fixed at 8 bytes.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct Range32F
    {
        public float min;
        public float max;
    }
}
