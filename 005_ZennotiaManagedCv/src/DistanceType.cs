#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_DIST_* distance types; L2 is CV_DIST_L2 under a short name.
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
        L2 = CV_DIST_L2
    }
}
