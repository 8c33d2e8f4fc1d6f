/*
 * One dimension entry: two ints, size and step, fixed at 8 bytes.
 */
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct MatNDDim
    {
        public int size;
        public int step;
    }
}
