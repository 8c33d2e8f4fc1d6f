#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The LtoR argument of cvCompleteSymm: 0 copies the upper half into the lower half, a
    /// non-zero value copies the lower half into the upper half.
    /// </summary>
    public enum CompleteSymmOp
    {
        UpperToLower = 0,
        LowerToUpper = 1
    }
}
