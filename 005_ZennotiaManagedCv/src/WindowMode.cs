/*
 * Window creation flags; Autosize, value 1, is the only defined bit.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum WindowMode
    {
        Autosize = 0x00000001
    }
}
