/*
 * Indexes of SVM parameters, C through Degree, numbered 0 to 5.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum SVMParamsType
    {
        C = 0,
        Gamma = 1,
        P = 2,
        NU = 3,
        Coef = 4,
        Degree = 5
    }
}
