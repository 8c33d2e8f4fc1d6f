/*
 * Winding direction; ClockWise is an alias of Clockwise, with value 1.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum OrientationType
    {
        Clockwise = 1,
        ClockWise = Clockwise,
        CounterClockwise = 2
    }
}
