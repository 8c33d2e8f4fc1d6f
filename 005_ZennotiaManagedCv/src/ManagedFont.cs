using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Holds a font that cvInitFont fills in. The wrapper allocates the uninitialised native struct
    /// and frees it on Dispose.
    /// </summary>
    public unsafe class ManagedFont : NativeHandleObject
    {
        public ManagedFont() : base(Marshal.AllocHGlobal(sizeof(CvFont)).ToPointer(), true)
        {
        }

        public CvFont* ToCvFontPointer()
        {
            return (CvFont*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            Marshal.FreeHGlobal(m_pHandle);
        }
    }
}
