#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Covariance matrix types of the EM model, values 0 to 2.
    /// </summary>
    public enum EMCovMatType
    {
        Spherical = 0,
        Diagonal = 1,
        Generic = 2
    }
}
