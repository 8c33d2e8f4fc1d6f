using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_FLOODFILL_FIXED_RANGE and CV_FLOODFILL_MASK_ONLY, bits 16 and 17; the low byte holds the
    /// connectivity and bits 8 to 15 the new mask value.
    /// </summary>
    [Flags]
    public enum FloodFillFlag
    {
        FixedRange = 1 << 16,
        MaskOnly = 1 << 17
    }
}
