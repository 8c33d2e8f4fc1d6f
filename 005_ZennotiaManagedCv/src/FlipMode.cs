#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// flip_mode of cvFlip: 0 flips around the x-axis, a positive value around the y-axis and a
    /// negative value around both axes.
    /// </summary>
    public enum FlipMode
    {
        XAxis = 0,
        YAxis = 1,
        BothAxes = -1
    }
}
