#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The value is the kernel size itself; CV_SCHARR (-1) asks Sobel for the 3x3 Scharr kernel.
    /// The SizeNxN names are the same values under other names.
    /// </summary>
    public enum ApertureSize
    {
        CV_SCHARR = -1,
        CV_AP_1 = 1,
        CV_AP_3 = 3,
        CV_AP_5 = 5,
        CV_AP_7 = 7,
        Scharr = CV_SCHARR,
        Size1x1 = CV_AP_1,
        Size3x3 = CV_AP_3,
        Size5x5 = CV_AP_5,
        Size7x7 = CV_AP_7
    }
}
