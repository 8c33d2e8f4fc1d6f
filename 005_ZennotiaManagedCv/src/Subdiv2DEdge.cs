using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// A single 32-bit value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Subdiv2DEdge {
        public UInt32 Value;
    }
}
