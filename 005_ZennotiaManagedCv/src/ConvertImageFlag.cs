using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_CVTIMG_FLIP and CV_CVTIMG_SWAP_RB; both can be ORed together.
    /// </summary>
    [Flags]
    public enum ConvertImageFlag
    {
        Flip = 1,
        SwapRB = 2
    }
}
