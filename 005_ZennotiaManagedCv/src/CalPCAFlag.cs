using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_PCA_* flags; DataAsRow is 0, so it is what is left when DataAsCol is not set.
    /// </summary>
    [Flags]
    public enum CalPCAFlag
    {
        DataAsRow = 0,
        DataAsCol = 1,
        UseAvg = 2
    }
}
