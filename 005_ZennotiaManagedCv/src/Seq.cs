using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// <para>Defines sequence abstraction with operations like enqueue/dequeue/push/pop (inherits TreeNode).</para>
    /// <para>Sequence is a dynamically growing vector of elements, whose type(s) can be defined in advance (or arbitrary).</para>
    /// <para>The sequences are used to represent agian-dynamic data structures (including the above mentioned trees, contours and graphs), unlike arrays, matrices and images.</para>
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Seq {
        /// <summary>
        /// Must hold only the sequence header, so that casts to Seq stay valid.
        /// </summary>
        public SequenceFields fields;

        public int flags => (int)fields.tree_node_fields.flags;
        public int elem_size => fields.elem_size;
    }
}
