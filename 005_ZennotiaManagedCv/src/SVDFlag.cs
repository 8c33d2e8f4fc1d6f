/*
 * SVD options as bits 1, 2 and 4; Default sets none of them.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    public enum SVDFlag
    {
        Default = 0,
        ModifyA = 1,
        UT = 2,
        VT = 4
    }
}
