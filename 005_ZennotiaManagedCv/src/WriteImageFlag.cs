using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// These are parameter ids, not combinable bits, even though the enum is marked Flags.
    /// </summary>
    [Flags]
    public enum WriteImageFlag
    {
        /// <summary>
        /// For JPEG, quality from 0 to 100 (the higher is the better). Default value is 95.
        /// </summary>
        JpegQuality = 1,
        /// <summary>
        /// For PNG, compression level from 0 to 9 (the higher value means a smaller size and longer compression time). Default value is 3.
        /// </summary>
        PngCompression = 16,
        /// <summary>
        /// For PPM, PGM, or PBM, it can be either binary or ASCII representation. "PxmBinary" is set by default.
        /// </summary>
        PxmBinary = 32,
    }
}
