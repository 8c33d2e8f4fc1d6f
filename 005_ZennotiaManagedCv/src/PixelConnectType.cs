/*
 * Pixel neighbourhood choice, whose numbers equal the neighbour counts 4 and 8.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum PixelConnectType
    {
        Connected4 = 4,
        Connected8 = 8
    }
}
