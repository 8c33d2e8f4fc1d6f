#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_MAT_MAGIC_VAL, CV_MATND_MAGIC_VAL and CV_SPARSE_MAT_MAGIC_VAL, compared with the upper
    /// 16 bits of the header type.
    /// </summary>
    public enum MatMagicValFlag
    {
        CvMatMagicVal = 0x42420000,
        CvMatNDMagicVal = 0x42430000,
        CvSparseMatMagicVal = 0x42440000
    }
}
