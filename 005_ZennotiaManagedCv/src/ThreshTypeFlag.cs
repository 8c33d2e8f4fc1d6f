/*
 * Threshold kinds 0 to 4 fit under Mask (7); Otsu (8) is a separate bit, so Binary | Otsu gives 8.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    public enum ThreshTypeFlag
    {
        Binary = 0,
        CV_THRESH_BINARY = Binary,
        BinaryInv = 1,
        Trunc = 2,
        ToZero = 3,
        ToZeroinv = 4,
        Otsu = 8,
        Mask = 7,
    }
}
