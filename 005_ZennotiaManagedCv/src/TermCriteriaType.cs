/*
 * Stop conditions: Iter and Number share bit 0, Eps is bit 1, and Both is 3 = 1 | 2.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    public enum TermCriteriaType
    {
        Unknown = 0,
        Number = 1,
        Iter = 1,
        MaxIter = Iter,
        Eps = 2,
        Both = 3
    }
}
