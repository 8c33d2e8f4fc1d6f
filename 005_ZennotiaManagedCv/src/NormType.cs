#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum NormType
    {
        /// <summary>
        /// Maximum
        /// </summary>
        C = 1,
        /// <summary>
        /// Sum
        /// </summary>
        L1 = 2,
        /// <summary>
        /// Euclidean
        /// </summary>
        L2 = 4,
        /// <summary>
        /// Masks the low three bits to pick C, L1 or L2 out of a combined value.
        /// </summary>
        NormMask = 7,
        /// <summary>
        /// flag
        /// </summary>
        Relative = 8,
        /// <summary>
        /// flag
        /// </summary>
        Diff = 16,
        /// <summary>
        /// flag
        /// </summary>
        MinMax = 32,
        /// <summary>
        /// Combined values, for example Diff_L2 = 16 | 4 = 20.
        /// </summary>
        Diff_C = (Diff | C),
        Diff_L1 = (Diff | L1),
        Diff_L2 = (Diff | L2),
        Relative_C = (Relative | C),
        Relative_L1 = (Relative | L1),
        Relative_L2 = (Relative | L2)
    }
}
