/*
 * Bits that turn off depth, channel or size checks, combinable with |.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    public enum MatCheckFlag
    {
        NoDepthCheck = 1,
        NoChannelCheck = 2,
        NoSizeCheck = 4
    }
}
