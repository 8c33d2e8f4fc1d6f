/*
 * Wraps a native Haar classifier cascade pointer and supplies the library call that frees it.
 */
#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a Haar classifier cascade. An owning wrapper releases it with
    /// cvReleaseHaarClassifierCascade.
    /// </summary>
    public unsafe class ManagedHaarClassifierCascade : NativeHandleObject
    {
        public ManagedHaarClassifierCascade(CvHaarClassifierCascade* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public CvHaarClassifierCascade* ToCvHaarClassifierCascadePointer()
        {
            return (CvHaarClassifierCascade*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            // The release function takes the pointer's address, so any reset it makes to the
            // pointer lands on this local and not on the wrapper's stored handle.
            CvHaarClassifierCascade* p = ToCvHaarClassifierCascadePointer();
            cvReleaseHaarClassifierCascade(&p);
        }
    }
}
