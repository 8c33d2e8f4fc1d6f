using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_GEMM_A_T, CV_GEMM_B_T and CV_GEMM_C_T: each bit transposes one operand.
    /// </summary>
    [Flags]
    public enum GEMMOpFlag
    {
        AT = 1,
        BT = 2,
        CT = 4
    }
}
