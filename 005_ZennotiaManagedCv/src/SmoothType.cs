/*
 * Smoothing filters 0 to 4; MEDIAN is an alias for Median.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum SmoothType {
        BlurNoScale = 0,
        Blur = 1,
        Gaussian = 2,
        Median = 3,
        MEDIAN = Median,
        Bilateral = 4
    }
}
