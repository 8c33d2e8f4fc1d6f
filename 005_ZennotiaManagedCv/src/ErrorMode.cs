#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_ErrModeLeaf, CV_ErrModeParent and CV_ErrModeSilent, values 0 to 2.
    /// </summary>
    public enum ErrorMode
    {
        Leaf = 0,
        Parent = 1,
        Silent = 2
    }
}
