#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_DISPARITY_BIRCHFIELD is 0, the only mode.
    /// </summary>
    public enum CorrespondenceRetrievalMode
    {
        Birchfield = 0
    }
}
