#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_DIST_MASK_* mask sizes; Mask3x3 is CV_DIST_MASK_3 under another name.
    /// </summary>
    public enum DistanceTransformMask
    {
        CV_DIST_MASK_PRECISE = 0,
        CV_DIST_MASK_3 = 3,
        CV_DIST_MASK_5 = 5,
        Mask3x3 = CV_DIST_MASK_3
    }
}
