/*
 * Polygon approximation methods; DP, with value 0, is the only member.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum PolyAproxMethod
    {
        DP = 0
    }
}
