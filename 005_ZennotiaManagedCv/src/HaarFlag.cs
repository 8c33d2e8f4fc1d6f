using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_HAAR_* detection flags; each bit can be ORed with the others.
    /// </summary>
    [Flags]
    public enum HaarFlag
    {
        DoCannyPruning = 1,
        ScaleImage = 2,
        FindBiggestObject = 4,
        DoRoughSearch = 8
    }
}
