#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_CONTOUR_TREES_MATCH_I1 is 1, the only method.
    /// </summary>
    public enum ContourTreeMatchMethod
    {
        I1 = 1
    }
}
