using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// A single pointer-sized value (size_t).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Subdiv2DEdge {
        public UIntPtr Value;
    }
}
