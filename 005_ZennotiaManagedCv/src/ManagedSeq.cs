#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a CvSeq. The sequence lives in a memory storage, so this wrapper never releases it.
    /// </summary>
    public unsafe class ManagedSeq : ManagedArr
    {
        public ManagedSeq(CvSeq* @struct) : base(@struct, false)
        {
        }

        public CvSeq* ToCvSeqPointer()
        {
            return (CvSeq*)ToNativePointer();
        }
    }
}
