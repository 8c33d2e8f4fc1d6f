#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_GLCM_OPTIMIZATION_* values -2, -1 and 0.
    /// </summary>
    public enum GLCMOptimizationType
    {
        None = -2,
        Lut = -1,
        Histogram = 0
    }
}
