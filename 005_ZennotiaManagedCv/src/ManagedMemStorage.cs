#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a memory storage. An owning wrapper releases it with cvReleaseMemStorage, which also
    /// frees every sequence stored in it.
    /// </summary>
    public unsafe class ManagedMemStorage : NativeHandleObject
    {
        public ManagedMemStorage(CvMemStorage* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public CvMemStorage* ToCvMemStoragePointer()
        {
            return (CvMemStorage*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            CvMemStorage* p = ToCvMemStoragePointer();
            cvReleaseMemStorage(&p);
        }
    }
}
