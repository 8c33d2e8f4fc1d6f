/*
 * SURF settings: an extended int, a Hessian threshold, the octave count and layers per octave.
 */
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SURFParams
    {
        public int extended;
        public double hessianThreshold;
        public int nOctaves;
        public int nOctaveLayers;
    }
}
