#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_ADAPTIVE_THRESH_* of OpenCV; Mean is CV_ADAPTIVE_THRESH_MEAN_C under a short name.
    /// </summary>
    public enum AdaptiveThreshMethod
    {
        CV_ADAPTIVE_THRESH_MEAN_C = 0,
        CV_ADAPTIVE_THRESH_GAUSSIAN_C = 1,
        Mean = CV_ADAPTIVE_THRESH_MEAN_C
    }
}
