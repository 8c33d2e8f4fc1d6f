using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Holds the iterator state that cvInitTreeNodeIterator fills in. The wrapper allocates the
    /// uninitialised native struct and frees it on Dispose.
    /// </summary>
    public unsafe class ManagedTreeNodeIterator : NativeHandleObject
    {
        public ManagedTreeNodeIterator() : base(Marshal.AllocHGlobal(sizeof(CvTreeNodeIterator)).ToPointer(), true)
        {
        }

        public CvTreeNodeIterator* ToCvTreeNodeIteratorPointer()
        {
            return (CvTreeNodeIterator*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            Marshal.FreeHGlobal(m_pHandle);
        }
    }
}
