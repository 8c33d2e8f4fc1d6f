#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Points at one element of a set; the set owns it.
    /// </summary>
    public unsafe class ManagedSetElem : NativeHandleObject
    {
        public ManagedSetElem(CvSetElem* @struct) : base(@struct, false)
        {
        }

        public CvSetElem* ToCvSetElemPointer()
        {
            return (CvSetElem*)ToNativePointer();
        }
    }
}
