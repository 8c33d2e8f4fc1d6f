/*
 * Block-matching stereo state: an enum pre-filter type and ten int settings, then five pointers to
 * native buffers. Order and field sizes must match the native struct, since marshalling copies
 * fields by position.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct StereoBMState
    {
        public StereoBlockMatchFilterType preFilterType;
        public int preFilterSize;
        public int preFilterCap;
        public int SADWindowSize;
        public int minDisparity;
        public int numberOfDisparities;
        public int textureThreshold;
        public int uniquenessRatio;
        public int speckleWindowSize;
        public int speckleRange;
        public int trySmallerWindows;
        public IntPtr preFilteredImg0;
        public IntPtr preFilteredImg1;
        public IntPtr slidingSumBuf;
        public IntPtr dbmin;
        public IntPtr dbmax;
    }
}
