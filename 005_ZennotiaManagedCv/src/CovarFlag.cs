using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_COVAR_* flags; Scrambled is 0, so it is what is left when Normal is not set.
    /// </summary>
    [Flags]
    public enum CovarFlag
    {
        Scrambled = 0,
        Normal = 1,
        UseAvg = 2,
        Scale = 4,
        Rows = 8,
        Cols = 16
    }
}
