using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Four CvSubdiv2DEdge values (size_t each) inline: next[4] of CvQuadEdge2D.
    /// Each item is pointer-sized, so the block is 4 * 4 bytes on 32-bit and 4 * 8 on 64-bit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Subdiv2DEdgeBuffer
    {
        public UIntPtr item0;
        public UIntPtr item1;
        public UIntPtr item2;
        public UIntPtr item3;
    }
}
