#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_DIST_MASK_* mask sizes; the MaskNxN names are the same values under other names.
    /// </summary>
    public enum DistanceTransformMask
    {
        CV_DIST_MASK_PRECISE = 0,
        CV_DIST_MASK_3 = 3,
        CV_DIST_MASK_5 = 5,
        MaskPrecise = CV_DIST_MASK_PRECISE,
        Mask3x3 = CV_DIST_MASK_3,
        Mask5x5 = CV_DIST_MASK_5
    }
}
