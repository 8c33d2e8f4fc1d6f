#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Points at one node of a sparse matrix; the matrix owns it.
    /// </summary>
    public unsafe class ManagedSparseNode : NativeHandleObject
    {
        public ManagedSparseNode(CvSparseNode* @struct) : base(@struct, false)
        {
        }

        public CvSparseNode* ToCvSparseNodePointer()
        {
            return (CvSparseNode*)ToNativePointer();
        }
    }
}
