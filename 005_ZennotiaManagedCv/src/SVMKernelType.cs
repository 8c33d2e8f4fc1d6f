/*
 * SVM kernel choices numbered 0 to 3.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum SVMKernelType {
        Linear = 0,
        Poly = 1,
        RBF = 2,
        Sigmoid = 3
    }
}
