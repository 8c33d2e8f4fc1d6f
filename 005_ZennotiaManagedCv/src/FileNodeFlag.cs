using System;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// CV_NODE_* tags: the low three bits (TypeMask) hold the node type, the higher bits are flags.
    /// </summary>
    [Flags]
    public enum FileNodeFlag
    {
        None = 0,
        Int = 1,
        Integer = Int,
        Real = 2,
        Float = Real,
        Str = 3,
        String = Str,
        Ref = 4,
        Seq = 5,
        Map = 6,
        TypeMask = 7,
        Flow = 8,
        User = 16,
        Empty = 32,
        Named = 64
    }
}
