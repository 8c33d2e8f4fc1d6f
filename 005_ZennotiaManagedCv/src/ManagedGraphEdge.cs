#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Points at one graph edge; the graph owns it.
    /// </summary>
    public unsafe class ManagedGraphEdge : NativeHandleObject
    {
        public ManagedGraphEdge(CvGraphEdge* @struct) : base(@struct, false)
        {
        }

        public CvGraphEdge* ToCvGraphEdgePointer()
        {
            return (CvGraphEdge*)ToNativePointer();
        }
    }
}
