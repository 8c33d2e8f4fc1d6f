#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The step EM training starts with; AutoStep (0) lets the model choose.
    /// </summary>
    public enum EMInitialStep
    {
        AutoStep = 0,
        EStep = 1,
        MStep = 2
    }
}
