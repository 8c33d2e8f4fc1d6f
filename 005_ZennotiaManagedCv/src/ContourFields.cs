using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_CONTOUR_FIELDS: a sequence with its bounding rectangle and colour (CvContour).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ContourFields {
        public SequenceFields sequence_fields;
        public Rect rect;
        public Int32 color;
        public fixed Int32 reserved[3];
    }
}
