/*
 * Three distinct single-bit flags, so any mix of header, data and ROI can be or-ed together.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    internal enum ImageFlag
    {
        Header = 1,
        Data = 2,
        ROI = 4
    }
}
