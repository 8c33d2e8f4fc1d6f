#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The value is the kernel size itself; CV_SCHARR (-1) asks Sobel for the 3x3 Scharr kernel.
    /// Size3x3 is CV_AP_3 under another name.
    /// </summary>
    public enum ApertureSize
    {
        CV_SCHARR = -1,
        CV_AP_1 = 1,
        CV_AP_3 = 3,
        CV_AP_5 = 5,
        CV_AP_7 = 7,
        Size3x3 = CV_AP_3
    }
}
