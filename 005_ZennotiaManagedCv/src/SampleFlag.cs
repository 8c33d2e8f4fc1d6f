/*
 * Sample orientation: Col is 0 and Row is 1.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum SampleFlag
    {
        Col = 0,
        Row = 1
    }
}
