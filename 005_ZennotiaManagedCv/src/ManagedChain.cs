#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a Freeman chain, which lives in a memory storage like any sequence.
    /// </summary>
    public unsafe class ManagedChain : ManagedSeq
    {
        public ManagedChain(CvChain* @struct) : base((CvSeq*)@struct)
        {
        }

        public CvChain* ToCvChainPointer()
        {
            return (CvChain*)ToNativePointer();
        }
    }
}
