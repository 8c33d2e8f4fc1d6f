using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Field order must match the native observation struct; the three pointers are native
    /// addresses that this struct does not own.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ImgObsInfo {
        public int obs_x; // width of observations vector
        public int obs_y; // height of observations vector
        public int obs_size; // full size of observation vector
        public IntPtr obs; // observations data
        public IntPtr state; // matrix between which a distance should be computed
        public IntPtr mix; // mixing factors of superstates
    }
}
