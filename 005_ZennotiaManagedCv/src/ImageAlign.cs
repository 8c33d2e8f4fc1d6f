#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// IPL_ALIGN_* row alignments in bytes; DWord and QWord are 4 and 8.
    /// </summary>
    public enum ImageAlign
    {
        Align4Bytes = 4,
        Align8Bytes = 8,
        Align16Bytes = 16,
        Align32Bytes = 32,
        DWord = Align4Bytes,
        QWord = Align8Bytes
    }
}
