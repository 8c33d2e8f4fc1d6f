using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Holds the iterator state that cvInitSparseMatIterator fills in. The wrapper allocates the
    /// uninitialised native struct and frees it on Dispose.
    /// </summary>
    public unsafe class ManagedSparseMatIterator : NativeHandleObject
    {
        public ManagedSparseMatIterator() : base(Marshal.AllocHGlobal(sizeof(CvSparseMatIterator)).ToPointer(), true)
        {
        }

        public CvSparseMatIterator* ToCvSparseMatIteratorPointer()
        {
            return (CvSparseMatIterator*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            Marshal.FreeHGlobal(m_pHandle);
        }
    }
}
