using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// <para>Defines read-write setence and operations on it (like add/remove/join/split etc.)</para>
    /// <para>Read-write setence is a special extension sequence, which supports element removal from the arbitrary positions, which doesn't change indices of the other elements and removed elements will be filled with another element.</para>
    /// <para>The setences are used to represent graphs and topologies.</para>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Set {
        /// <summary>
        /// Wraps the set fields only.
        /// </summary>
        public SetFields fields;
    }
}
