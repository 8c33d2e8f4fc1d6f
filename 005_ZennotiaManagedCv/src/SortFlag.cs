/*
 * Sort options: only EveryColumn (1) and Descending (16) set any bits; the other members are 0.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    public enum SortFlag
    {
        Default = 0,
        EveryRow = 0,
        EveryColumn = 1,
        Ascending = 0,
        Descending = 16
    }
}
