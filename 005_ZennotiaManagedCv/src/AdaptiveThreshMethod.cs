#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_ADAPTIVE_THRESH_* of OpenCV; Mean and Gaussian are the same values under short names.
    /// </summary>
    public enum AdaptiveThreshMethod
    {
        CV_ADAPTIVE_THRESH_MEAN_C = 0,
        CV_ADAPTIVE_THRESH_GAUSSIAN_C = 1,
        Mean = CV_ADAPTIVE_THRESH_MEAN_C,
        Gaussian = CV_ADAPTIVE_THRESH_GAUSSIAN_C
    }
}
