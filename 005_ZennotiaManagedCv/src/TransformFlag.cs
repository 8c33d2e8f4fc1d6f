/*
 * Interpolation modes 0 to 3 occupy the low bits; the warp options 8 and 16 are separate bits that
 * can be or-ed on.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum TransformFlag
    {
        InterNN = 0,
        InterLinear = 1,
        LINEAR = InterLinear,
        InterCubic = 2,
        InterArea = 3,
        WarpFillOutliers = 8,
        WarpInverseMap = 16
    }
}
