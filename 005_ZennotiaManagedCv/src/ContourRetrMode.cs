#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_RETR_* contour retrieval modes, values 0 to 4.
    /// </summary>
    public enum ContourRetrMode
    {
        External = 0,
        List = 1,
        CComp = 2,
        Tree = 3,
        FloodFill = 4
    }
}
