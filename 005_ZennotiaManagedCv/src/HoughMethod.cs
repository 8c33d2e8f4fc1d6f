#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_HOUGH_* methods, values 0 to 3.
    /// </summary>
    public enum HoughMethod
    {
        Standard = 0,
        Probabilistic = 1,
        MultiScale = 2,
        Gradient = 3
    }
}
