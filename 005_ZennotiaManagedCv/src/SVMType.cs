/*
 * SVM formulation codes, running from 100 to 104.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum SVMType {
        C_SVC = 100,
        NU_SVC = 101,
        ONE_CLASS = 102,
        EPS_SVR = 103,
        NU_SVR = 104
    }
}
