/*
 * Solver choices LU through QR are 0–4; Normal is 16, a separate bit.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum MatrixMethod
    {
        LU = 0,
        SVD = 1,
        SVD_SYM = 2,
        CHOLESKY = 3,
        QR = 4,
        Normal = 16
    }
}
