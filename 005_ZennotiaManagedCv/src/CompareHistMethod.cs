#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_COMP_* histogram comparison methods; Hellinger is another name for Bhattacharyya.
    /// </summary>
    public enum CompareHistMethod
    {
        Correl = 0,
        Chisqr = 1,
        Intersect = 2,
        Bhattacharyya = 3,
        Hellinger = Bhattacharyya,
        ChisqrAlt = 4,
        KLDiv = 5
    }
}
