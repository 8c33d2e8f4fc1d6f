#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_GAUSSIAN_5x5 is 7, the only pyramid filter.
    /// </summary>
    public enum FilterType
    {
        GAUSSIAN_5x5 = 7
    }
}
