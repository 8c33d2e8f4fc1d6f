#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a CvSet, which lives in a memory storage like any sequence.
    /// </summary>
    public unsafe class ManagedSet : ManagedSeq
    {
        public ManagedSet(CvSet* @struct) : base((CvSeq*)@struct)
        {
        }

        public CvSet* ToCvSetPointer()
        {
            return (CvSet*)ToNativePointer();
        }
    }
}
