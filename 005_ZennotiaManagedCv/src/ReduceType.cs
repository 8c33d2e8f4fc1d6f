/*
 * Reduction operations Sum, Avg, Max and Min, numbered 0 to 3.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum ReduceType
    {
        Sum = 0,
        Avg = 1,
        Max = 2,
        Min = 3
    }
}
