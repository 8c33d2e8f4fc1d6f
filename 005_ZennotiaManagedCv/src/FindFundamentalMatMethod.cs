#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_FM_* methods; LMedS (4) and Ransac (8) equal CV_LMEDS and CV_RANSAC.
    /// </summary>
    public enum FindFundamentalMatMethod
    {
        SevenPoint = 1,
        EightPoint = 2,
        LMedS = 4,
        Ransac = 8,
        LMedSOnly = LMedS,
        RansacOnly = Ransac
    }
}
