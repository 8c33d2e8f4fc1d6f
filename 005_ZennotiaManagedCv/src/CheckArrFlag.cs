using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_CHECK_RANGE and CV_CHECK_QUIET; 0 checks only for NaN and infinity.
    /// </summary>
    [Flags]
    public enum CheckArrFlag
    {
        Range = 1,
        Quiet = 2
    }
}
