#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_CMP_* comparison operations, values 0 to 5.
    /// </summary>
    public enum ArrCmpOption
    {
        Eq = 0,
        Gt = 1,
        Ge = 2,
        Lt = 3,
        Le = 4,
        Ne = 5
    }
}
