#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_STEREO_BM_NORMALIZED_RESPONSE is 0 and CV_STEREO_BM_XSOBEL is 1.
    /// </summary>
    public enum StereoBlockMatchFilterType
    {
        NormalizedResponse = 0,
        XSobel = 1
    }
}
