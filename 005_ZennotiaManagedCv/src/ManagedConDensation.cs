#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a ConDensation filter. An owning wrapper releases it with cvReleaseConDensation.
    /// </summary>
    public unsafe class ManagedConDensation : NativeHandleObject
    {
        public ManagedConDensation(CvConDensation* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public CvConDensation* ToConDensationPointer()
        {
            return (CvConDensation*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            CvConDensation* p = ToConDensationPointer();
            cvReleaseConDensation(&p);
        }
    }
}
