#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_DOMINANT_IPAN is 1, the only method; IPAN99 is the same value under another name.
    /// </summary>
    public enum FindDominantMethod
    {
        IPAN = 1,
        IPAN99 = IPAN
    }
}
