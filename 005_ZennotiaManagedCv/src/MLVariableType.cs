#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Ordered and Numerical share 0, so ToString of 0 may return either name.
    /// </summary>
    public enum MLVariableType {
        Numerical = 0,
        /// <summary>
        /// Same as Numerical.
        /// </summary>
        Ordered = 0,
        Categorical = 1
    }
}
