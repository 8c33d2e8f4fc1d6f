/*
 * A 3×3 float matrix stored inline as 36 bytes through Float3x3Buffer.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Matrix3 {
        public Float3x3Buffer Elements;
    }
}
