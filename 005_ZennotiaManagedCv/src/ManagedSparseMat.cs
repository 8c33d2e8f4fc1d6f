#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a CvSparseMat. An owning wrapper releases it with cvReleaseSparseMat.
    /// </summary>
    public unsafe class ManagedSparseMat : ManagedArr
    {
        public ManagedSparseMat(CvSparseMat* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public CvSparseMat* ToCvSparseMatPointer()
        {
            return (CvSparseMat*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            CvSparseMat* p = ToCvSparseMatPointer();
            cvReleaseSparseMat(&p);
        }
    }
}
