/*
 * Element depth codes 0 to 7; MatFlag type values keep one of these in their low three bits.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    public enum MatDepth
    {
        CV8U = 0,
        CV8S = 1,
        CV16U = 2,
        CV16S = 3,
        CV32S = 4,
        CV32F = 5,
        CV64F = 6,
        CVUSRTYPE1 = 7,
    }
}
