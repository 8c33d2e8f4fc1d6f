using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_DXT_* flags; InvScale = Inverse | Scale = 3.
    /// </summary>
    [Flags]
    public enum DxtFlag
    {
        Forward = 0,
        Inverse = 1,
        Scale = 2,
        InvScale = Inverse | Scale,
        InverseScale = InvScale,
        Rows = 4,
        MulConj = 8
    }
}
