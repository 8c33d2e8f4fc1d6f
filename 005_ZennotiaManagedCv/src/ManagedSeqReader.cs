using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Holds the reader state that cvStartReadSeq fills in. The wrapper allocates the uninitialised
    /// native struct and frees it on Dispose.
    /// </summary>
    public unsafe class ManagedSeqReader : NativeHandleObject
    {
        public ManagedSeqReader() : base(Marshal.AllocHGlobal(sizeof(CvSeqReader)).ToPointer(), true)
        {
        }

        public CvSeqReader* ToCvSeqReaderPointer()
        {
            return (CvSeqReader*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            Marshal.FreeHGlobal(m_pHandle);
        }
    }
}
