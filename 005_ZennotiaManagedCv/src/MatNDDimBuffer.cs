using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// 256 bytes, CV_MAX_DIM (32) entries of 8 bytes: the dim array of CvMatND.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 256, Pack = 8), UnsafeValueType]
    public struct MatNDDimBuffer
    {
        [FieldOffset(0)]
        private MatNDDim dummy_item;
    }
}
