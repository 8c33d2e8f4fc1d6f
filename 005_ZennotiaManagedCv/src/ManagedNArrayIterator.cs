using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Holds the iterator state that cvInitNArrayIterator fills in. The wrapper allocates the
    /// uninitialised native struct and frees it on Dispose.
    /// </summary>
    public unsafe class ManagedNArrayIterator : NativeHandleObject
    {
        public ManagedNArrayIterator() : base(Marshal.AllocHGlobal(sizeof(CvNArrayIterator)).ToPointer(), true)
        {
        }

        public CvNArrayIterator* ToCvNArrayIteratorPointer()
        {
            return (CvNArrayIterator*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            Marshal.FreeHGlobal(m_pHandle);
        }
    }
}
