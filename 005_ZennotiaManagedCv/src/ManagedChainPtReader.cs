using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Holds the reader state that cvStartReadChainPoints fills in. The wrapper allocates the
    /// uninitialised native struct and frees it on Dispose.
    /// </summary>
    public unsafe class ManagedChainPtReader : NativeHandleObject
    {
        public ManagedChainPtReader() : base(Marshal.AllocHGlobal(sizeof(CvChainPtReader)).ToPointer(), true)
        {
        }

        public CvChainPtReader* ToChainPtReaderPointer()
        {
            return (CvChainPtReader*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            Marshal.FreeHGlobal(m_pHandle);
        }
    }
}
