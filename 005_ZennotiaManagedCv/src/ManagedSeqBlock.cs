using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Holds a sequence block header that cvMakeSeqHeaderForArray or cvPointSeqFromMat fills in.
    /// The wrapper allocates the uninitialised native struct and frees it on Dispose.
    /// </summary>
    public unsafe class ManagedSeqBlock : NativeHandleObject
    {
        public ManagedSeqBlock() : base(Marshal.AllocHGlobal(sizeof(CvSeqBlock)).ToPointer(), true)
        {
        }

        public CvSeqBlock* ToCvSeqBlockPointer()
        {
            return (CvSeqBlock*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            Marshal.FreeHGlobal(m_pHandle);
        }
    }
}
