/*
 * Subdivision point wrapper with the layout of Subdiv2DPointFields.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Subdiv2DPoint {
        public Subdiv2DPointFields fields;
    }
}
