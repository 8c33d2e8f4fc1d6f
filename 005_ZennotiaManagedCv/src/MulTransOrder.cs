/*
 * Two-way order choice with Left = 1 and Right = 0.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum MulTransOrder
    {
        Left = 1,
        Right = 0
    }
}
