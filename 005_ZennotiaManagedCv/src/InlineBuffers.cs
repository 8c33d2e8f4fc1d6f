/*
 * Fixed-size opaque value types used as embedded array fields inside the sequential interop
 * structs. Each uses explicit layout with a set byte Size and a single private field at offset 0.
 * Managed code can name only that first element, but the struct still occupies the full Size, so
 * copying it moves the whole block. Size is element count times element size: Float3x3Buffer is 9
 * floats × 4 bytes = 36. UnsafeValueType marks a type holding a fixed buffer that could overflow,
 * which the runtime may guard.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennotia.ManagedCv
{
    [StructLayout(LayoutKind.Explicit, Size = 36, Pack = 8), UnsafeValueType]
    public struct Float3x3Buffer
    {
        [FieldOffset(0)]
        private float dummy_item;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16, Pack = 8), UnsafeValueType]
    public struct SByteBuffer16
    {
        [FieldOffset(0)]
        private sbyte dummy_item;
    }

    /// <summary>
    /// Eight slots in 96 bytes, so each Point3D32f slot takes 96 / 8 = 12 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 96, Pack = 8), UnsafeValueType]
    public struct Point3D32fBuffer8
    {
        [FieldOffset(0)]
        private Point3D32f dummy_item;
    }

    /// <summary>
    /// Same 36 bytes as Float3x3Buffer: 9 floats × 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 36, Pack = 8), UnsafeValueType]
    public struct FloatBuffer9
    {
        [FieldOffset(0)]
        private float dummy_item;
    }

    /// <summary>
    /// A 4×4 float block: 16 × 4 = 64 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 64, Pack = 8), UnsafeValueType]
    public struct Float4x4Buffer
    {
        [FieldOffset(0)]
        private float dummy_item;
    }

    /// <summary>
    /// Eighteen doubles: 18 × 8 = 144 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 144, Pack = 8), UnsafeValueType]
    public struct DoubleBuffer18
    {
        [FieldOffset(0)]
        private double dummy_item;
    }

    [StructLayout(LayoutKind.Explicit, Size = 8, Pack = 8), UnsafeValueType]
    public struct FloatBuffer2
    {
        [FieldOffset(0)]
        private float dummy_item;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16, Pack = 8), UnsafeValueType]
    public struct FloatBuffer4
    {
        [FieldOffset(0)]
        private float dummy_item;
    }

    [StructLayout(LayoutKind.Explicit, Size = 12, Pack = 8), UnsafeValueType]
    public struct FloatBuffer3
    {
        [FieldOffset(0)]
        private float dummy_item;
    }

    [StructLayout(LayoutKind.Explicit, Size = 24, Pack = 8), UnsafeValueType]
    public struct DoubleBuffer3
    {
        [FieldOffset(0)]
        private double dummy_item;
    }

    [StructLayout(LayoutKind.Explicit, Size = 32, Pack = 8), UnsafeValueType]
    public struct DoubleBuffer4
    {
        [FieldOffset(0)]
        private double dummy_item;
    }

    [StructLayout(LayoutKind.Explicit, Size = 8, Pack = 8), UnsafeValueType]
    public struct IntBuffer2
    {
        [FieldOffset(0)]
        private int dummy_item;
    }

    /// <summary>
    /// Thirty-two ints: 32 × 4 = 128 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 128, Pack = 8), UnsafeValueType]
    public struct IntBuffer32
    {
        [FieldOffset(0)]
        private int dummy_item;
    }

    [StructLayout(LayoutKind.Explicit, Size = 12, Pack = 8), UnsafeValueType]
    public struct IntBuffer3
    {
        [FieldOffset(0)]
        private int dummy_item;
    }

    [StructLayout(LayoutKind.Explicit, Size = 16, Pack = 8), UnsafeValueType]
    public struct IntBuffer4
    {
        [FieldOffset(0)]
        private int dummy_item;
    }
}
