/*
 * Morphology operation codes 2 to 6; values 0 and 1 are not listed.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum MorphologyMethod
    {
        Open = 2,
        Close = 3,
        Gradient = 4,
        Tophat = 5,
        Blackhat = 6
    }
}
