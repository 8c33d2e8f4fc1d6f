#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Only one value exists, and it is 0.
    /// </summary>
    public enum MLTestsetType
    {
        /// <summary>
        /// <para>dims=2 inner radius = 0.8</para>
        /// </summary>
        ConcentricSpheres = 0
    }
}
