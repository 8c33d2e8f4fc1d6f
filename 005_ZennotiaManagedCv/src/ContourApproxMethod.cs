#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_CHAIN_CODE, CV_CHAIN_APPROX_* and CV_LINK_RUNS, values 0 to 5.
    /// </summary>
    public enum ContourApproxMethod
    {
        ChainCode = 0,
        ApproxNone = 1,
        ApproxSimple = 2,
        ApproxTC89L1 = 3,
        ApproxTC89KCos = 4,
        LinkRuns = 5
    }
}
