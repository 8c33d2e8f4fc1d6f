/*
 * Clustering options: UseInitialLabels is bit 0, and Default sets no bits.
 */
using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    [Flags]
    public enum KMeansFlag
    {
        Default = 0,
        UseInitialLabels = 1,
    }
}
