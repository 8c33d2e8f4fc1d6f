/*
 * Subdivision wrapper whose layout is exactly Subdiv2DFields.
 */
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Subdiv2D {
        public Subdiv2DFields fields;
    }
}
