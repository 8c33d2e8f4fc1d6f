#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_CONTOURS_MATCH_I1 to I3; values start at 1.
    /// </summary>
    public enum ContourMatchMethod
    {
        I1 = 1,
        I2 = 2,
        I3 = 3
    }
}
