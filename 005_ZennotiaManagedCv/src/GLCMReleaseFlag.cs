#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_GLCM_ALL, CV_GLCM_GLCM and CV_GLCM_DESC, values 0 to 2.
    /// </summary>
    public enum GLCMReleaseFlag
    {
        All = 0,
        Glcm = 1,
        Desc = 2
    }
}
