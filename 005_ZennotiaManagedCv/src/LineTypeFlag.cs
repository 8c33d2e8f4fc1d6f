/*
 * Line drawing kinds; Filled is -1, so every bit is set in it.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    public enum LineTypeFlag
    {
        Filled = -1,
        Connected4 = 4,
        Connected8 = 8,
        AA = 16
    }
}
