using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_FONT_HERSHEY_* faces, values 0 to 7; ITALIC (16) can be ORed onto a face. NORMAL is
    /// HERSHEY_SIMPLEX.
    /// </summary>
    [Flags]
    public enum FontFlag
    {
        HERSHEY_SIMPLEX = 0,
        HERSHEY_PLAIN = 1,
        HERSHEY_DUPLEX = 2,
        HERSHEY_COMPLEX = 3,
        HERSHEY_TRIPLEX = 4,
        HERSHEY_COMPLEX_SMALL = 5,
        HERSHEY_SCRIPT_SIMPLEX = 6,
        HERSHEY_SCRIPT_COMPLEX = 7,
        ITALIC = 16,
        VECTOR0 = HERSHEY_SIMPLEX,
        NORMAL = HERSHEY_SIMPLEX
    }
}
