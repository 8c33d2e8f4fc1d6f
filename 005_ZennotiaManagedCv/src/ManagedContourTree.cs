#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a contour tree, which lives in a memory storage like any sequence.
    /// </summary>
    public unsafe class ManagedContourTree : ManagedSeq
    {
        public ManagedContourTree(CvContourTree* @struct) : base((CvSeq*)@struct)
        {
        }

        public CvContourTree* ToContourTreePointer()
        {
            return (CvContourTree*)ToNativePointer();
        }
    }
}
