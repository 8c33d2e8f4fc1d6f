/*
 * Values repeat: ERODE and INT are 0, ZOOM and FLOAT are 1, NON and DOUBLE are 2.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum LeeParameters
    {
        ERODE = 0,
        ZOOM = 1,
        NON = 2,
        AUTO = -1,
        INT = 0,
        FLOAT = 1,
        DOUBLE = 2
    }
}
