/*
 * Point sequence whose whole layout is the embedded ContourFields.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Point2DSeq {
        public ContourFields fields;
    }
}
