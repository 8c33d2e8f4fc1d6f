using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Same layout as ImgObsInfo, with fixed 32-bit counts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ObsInfo1D {
        public Int32 obs_x; // width of observations vector
        public Int32 obs_y; // height of observations vector
        public Int32 obs_size; // full size of observation vector
        public IntPtr obs; // observations data
        public IntPtr state; // matrix between which a distance should be computed
        public IntPtr mix; // mixing factors of superstates
    }
}
