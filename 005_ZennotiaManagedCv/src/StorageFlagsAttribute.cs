/*
 * Storage open modes; WriteText and WriteBinary both alias Write, with value 1.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    public enum StorageFlagsAttribute
    {
        Read = 0,
        Write = 1,
        WriteText = Write,
        WriteBinary = Write,
        Append = 2,
    }
}
