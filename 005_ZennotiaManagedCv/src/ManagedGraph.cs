#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a CvGraph, which lives in a memory storage like any set.
    /// </summary>
    public unsafe class ManagedGraph : ManagedSet
    {
        public ManagedGraph(CvGraph* @struct) : base((CvSet*)@struct)
        {
        }

        public CvGraph* ToCvGraphPointer()
        {
            return (CvGraph*)ToNativePointer();
        }
    }
}
