#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_EIGOBJ_* callback modes; BothCallback = InputCallback | OutputCallback = 3.
    /// </summary>
    public enum EigenObjectIOFlag
    {
        NoCallback = 0,
        InputCallback = 1,
        OutputCallback = 2,
        BothCallback = 3
    }
}
