using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// <para>Defines setence element with sepcific plugin-defined layout (must inherit SetElem).</para>
    /// <para>Element node which with specific plugin-defined layout in a setence.</para>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct SetElem {
        /// <summary>
        /// Wraps the element header only.
        /// </summary>
        public SetElemFields fields;
    }
}
