#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Points at one graph vertex; the graph owns it.
    /// </summary>
    public unsafe class ManagedGraphVtx : NativeHandleObject
    {
        public ManagedGraphVtx(CvGraphVtx* @struct) : base(@struct, false)
        {
        }

        public CvGraphVtx* ToCvGraphVtxPointer()
        {
            return (CvGraphVtx*)ToNativePointer();
        }
    }
}
