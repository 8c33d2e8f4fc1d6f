#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a CvContour header; not released by this wrapper.
    /// </summary>
    public unsafe class ManagedContour : ManagedSeq
    {
        public ManagedContour(CvContour* @struct) : base((CvSeq*)@struct)
        {
        }

        public CvContour* ToCvContourPointer()
        {
            return (CvContour*)ToNativePointer();
        }
    }
}
