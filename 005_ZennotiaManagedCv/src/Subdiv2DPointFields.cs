/*
 * Point record: int flags, its first edge as a Subdiv2DEdge, and float coordinates.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Subdiv2DPointFields {
        public Int32 flags;
        public Subdiv2DEdge first;
        public Point2D32f pt;
    }
}
