/*
 * Gives the native numeric codes for the three GLCM descriptor optimization choices.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_GLCMDESC_OPTIMIZATION_* values 10, 11 and 4.
    /// </summary>
    public enum GLCMDescOptimizationType
    {
        AllowDoubleNest = 10,
        AllowTripleNest = 11,
        Histogram = 4
    }
}
