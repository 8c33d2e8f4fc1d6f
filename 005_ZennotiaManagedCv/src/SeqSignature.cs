#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_STORAGE_MAGIC_VAL, CV_SEQ_MAGIC_VAL and CV_SET_MAGIC_VAL, compared with the upper 16 bits
    /// of the signature or flags.
    /// </summary>
    public enum SeqSignature
    {
        SeqStorageSignatureType = 0x42890000,
        SeqTypeSignature = 0x42990000,
        SetTypeSignature = 0x42980000
    }
}
