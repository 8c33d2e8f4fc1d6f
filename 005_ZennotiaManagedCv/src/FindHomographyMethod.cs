#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Default (0) uses all the points; LMedS and Ransac equal CV_LMEDS and CV_RANSAC.
    /// </summary>
    public enum FindHomographyMethod
    {
        Default = 0,
        LMedS = 4,
        Ransac = 8
    }
}
