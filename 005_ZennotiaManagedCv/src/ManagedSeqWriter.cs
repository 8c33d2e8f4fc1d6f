using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Holds the writer state that cvStartWriteSeq or cvStartAppendToSeq fills in. The wrapper
    /// allocates the uninitialised native struct and frees it on Dispose.
    /// </summary>
    public unsafe class ManagedSeqWriter : NativeHandleObject
    {
        public ManagedSeqWriter() : base(Marshal.AllocHGlobal(sizeof(CvSeqWriter)).ToPointer(), true)
        {
        }

        public CvSeqWriter* ToCvSeqWriterPointer()
        {
            return (CvSeqWriter*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            Marshal.FreeHGlobal(m_pHandle);
        }
    }
}
