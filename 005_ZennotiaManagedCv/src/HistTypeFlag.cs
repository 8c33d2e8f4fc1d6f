using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_HIST_UNIFORM_FLAG (1 << 10) and CV_HIST_RANGES_FLAG (1 << 11) of the histogram type.
    /// </summary>
    [Flags]
    public enum HistTypeFlag
    {
        Uniform = 1 << 10,
        HasRanges = 1 << 11
    }
}
