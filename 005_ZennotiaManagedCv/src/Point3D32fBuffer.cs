using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// 24 bytes, two 12-byte points: CvPoint3D32f epipole[2] of CvStereoCamera.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24, Pack = 8), UnsafeValueType]
    public struct Point3D32fBuffer
    {
        [FieldOffset(0)]
        private Point3D32f dummy_item;
    }
}
