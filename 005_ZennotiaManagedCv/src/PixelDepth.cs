using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Signed depths set the top bit over the bit count, for example Depth16S = 0x80000000 | 16.
    /// </summary>
    [Flags]
    public enum PixelDepth
    {
        /// <summary>
        /// 1-bit
        /// </summary>
        Depth1U = 1,
        /// <summary>
        /// 8-bit unsigned
        /// </summary>
        Depth8U = 8,
        D8 = Depth8U,
        /// <summary>
        /// 16-bit unsigned
        /// </summary>
        Depth16U = 16,
        /// <summary>
        /// 32-bit floating-point
        /// </summary>
        Depth32F = 32,
        D32F = Depth32F,
        /// <summary>
        /// 8-bit signed
        /// </summary>
        Depth8S = unchecked((int)0x80000008),
        /// <summary>
        /// 16-bit signed
        /// </summary>
        Depth16S = unchecked((int)0x80000010),
        D16S = Depth16S,
        /// <summary>
        /// 32-bit signed
        /// </summary>
        Depth32S = unchecked((int)0x80000020),
        /// <summary>
        /// 64-bit floating-point
        /// </summary>
        Depth64F = 64,

        /// <summary>
        /// Masking with DepthSign tells signed from unsigned depths; the mask is the int sign bit,
        /// so signed depths are negative.
        /// </summary>
        DepthSign = unchecked((int)0x80000000),
        Unknown = 0
    }
}
