/*
 * Structuring element shapes 0 to 2, plus Custom at 100.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum ShapeType
    {
        Rect = 0,
        Cross = 1,
        Ellipse = 2,
        Custom = 100
    }
}
