using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Unchanged is -1, with every bit set; combining it with AnyDepth or AnyColor still gives -1.
    /// </summary>
    [Flags]
    public enum LoadImageFlag
    {
        /// <summary>
        /// unchanged - return 16-bit/8-bit image as is
        /// </summary>
        Unchanged = -1,
        /// <summary>
        /// grayscale - convert image to single channel grayscale image
        /// </summary>
        Grayscale = 0,
        /// <summary>
        /// color - convert image to 1 or 3 channel 8 bit/pixel
        /// </summary>
        Color = 1,
        /// <summary>
        /// any depth - ignored if IMREAD_UNCHANGED is specified
        /// </summary>
        AnyDepth = 2,
        /// <summary>
        /// any color - ignored if IMREAD_UNCHANGED is specified
        /// </summary>
        AnyColor = 4
    }
}
