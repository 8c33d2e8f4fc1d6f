/*
 * Whether image channels are interleaved per pixel or stored as separate planes.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum ImageDataOrder
    {
        Pixel = 0,
        Plane = 1
    }
}
