#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_HIST_MAGIC_VAL, compared with the upper 16 bits of the histogram type.
    /// </summary>
    public enum HistMagicValFlag
    {
        CvHistMagicVal = 0x42450000
    }
}
