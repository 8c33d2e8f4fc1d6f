#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_HIST_ARRAY is 0 and CV_HIST_SPARSE is 1; Tree is another name for Sparse.
    /// </summary>
    public enum HistType
    {
        Array = 0,
        Sparse = 1,
        Tree = Sparse
    }
}
