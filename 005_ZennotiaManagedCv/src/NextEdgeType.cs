/*
 * Each value packs two 2-bit codes: one in bits 0–1 and the other shifted left by 4. For example,
 * NextAroundRight = 1 | (3 << 4) = 49.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum NextEdgeType {
        NextAroundOrg = 0 | (0 << 4),
        NextAroundDst = 2 | (2 << 4),
        PrevAroundOrg = 1 | (1 << 4),
        PrevAroundDst = 3 | (3 << 4),
        NextAroundLeft = 3 | (1 << 4),
        NextAroundRight = 1 | (3 << 4),
        PrevAroundLeft = 0 | (2 << 4),
        PrevAroundRight = 2 | (0 << 4),
    }
}
