#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_STEREO_BM_BASIC, CV_STEREO_BM_FISH_EYE and CV_STEREO_BM_NARROW presets, values 0 to 2.
    /// </summary>
    public enum StereoBlockMatchMode
    {
        Basic = 0,
        FishEye = 1,
        Narrow = 2
    }
}
