/*
 * Image origin corner: top-left is 0 and bottom-left is 1.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum ImageOrigin
    {
        TopLeft = 0,
        BottomLeft = 1
    }
}
