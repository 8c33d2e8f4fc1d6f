using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Each union is read according to the mode field that follows it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct TrainTestSplit
    {
        /// <summary>
        /// count and portion overlap at offset 0; read only the one the mode selects.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 8)]
        public struct TrainSamplePart {
            [FieldOffset(0)]
            public Int32 count; // number of train samples
            [FieldOffset(0)]
            public float portion; // part of train samples
        }

        /// <summary>
        /// Overlapping pointers to per-class arrays.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 8)]
        public struct ClassPart {
            [FieldOffset(0)]
            public IntPtr count; // number of train samples per class
            [FieldOffset(0)]
            public IntPtr portion; // part of train samples per class
        }

        public TrainSamplePart train_sample_part;
        public MLTrainTestPartMode train_sample_part_mode;
        public ClassPart class_part;
        public MLTrainTestPartMode class_part_mode;
        /// <summary>
        /// The bool marshals as 4 bytes by default.
        /// </summary>
        public bool mix;    // mix train and test samples?
    }
}
