using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Holds a storage position saved by cvSaveMemStoragePos. The wrapper allocates the
    /// uninitialised native struct and frees it on Dispose.
    /// </summary>
    public unsafe class ManagedMemStoragePos : NativeHandleObject
    {
        public ManagedMemStoragePos() : base(Marshal.AllocHGlobal(sizeof(CvMemStoragePos)).ToPointer(), true)
        {
        }

        public CvMemStoragePos* ToCvMemStoragePosPointer()
        {
            return (CvMemStoragePos*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            Marshal.FreeHGlobal(m_pHandle);
        }
    }
}
