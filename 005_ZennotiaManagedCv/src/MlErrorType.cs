#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// The value is passed as an int selector.
    /// </summary>
    public enum MlErrorType
    {
        /// <summary>
        /// The train error will be calculated.
        /// </summary>
        Train = 0,
        /// <summary>
        /// The test error will be calculated, please notice that test_error
        /// could be ignored for unstatistical algorithms, so it may a wrong
        /// test error if you use unstatistical algorithms.
        /// </summary>
        Test = 1
    }
}
