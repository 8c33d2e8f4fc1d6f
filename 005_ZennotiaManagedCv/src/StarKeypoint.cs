/*
 * Detected keypoint: an integer position, an integer size and a float response.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct StarKeypoint {
        public Point2D32s pt;
        public Int32 size;
        public float response;
    }
}
