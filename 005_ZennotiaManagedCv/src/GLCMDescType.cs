/*
 * Lists the ten GLCM texture descriptors by their native index, 0 to 9, so a caller can select one
 * by value.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_GLCMDESC_* descriptors, values 0 to 9.
    /// </summary>
    public enum GLCMDescType
    {
        Entropy = 0,
        Energy = 1,
        Homogenity = 2,
        Contrast = 3,
        ClusterTendency = 4,
        ClusterShade = 5,
        Correlation = 6,
        CorrelationInfo1 = 7,
        CorrelationInfo2 = 8,
        MaximumProbability = 9
    }
}
