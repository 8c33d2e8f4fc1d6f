#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps an LSH index. An owning wrapper releases it with cvReleaseLSH.
    /// </summary>
    public unsafe class ManagedLSH : NativeHandleObject
    {
        public ManagedLSH(CvLSH* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public CvLSH* ToCvLSHPointer()
        {
            return (CvLSH*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            CvLSH* p = ToCvLSHPointer();
            cvReleaseLSH(&p);
        }
    }
}
