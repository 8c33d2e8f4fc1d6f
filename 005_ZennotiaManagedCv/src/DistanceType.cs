#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_DIST_* distance types; the short names are the same values under other names.
    /// </summary>
    public enum DistanceType
    {
        CV_DIST_USER = -1,
        CV_DIST_L1 = 1,
        CV_DIST_L2 = 2,
        CV_DIST_C = 3,
        CV_DIST_L12 = 4,
        CV_DIST_FAIR = 5,
        CV_DIST_WELSCH = 6,
        CV_DIST_HUBER = 7,
        User = CV_DIST_USER,
        L1 = CV_DIST_L1,
        L2 = CV_DIST_L2,
        C = CV_DIST_C,
        L12 = CV_DIST_L12,
        Fair = CV_DIST_FAIR,
        Welsch = CV_DIST_WELSCH,
        Huber = CV_DIST_HUBER
    }
}
