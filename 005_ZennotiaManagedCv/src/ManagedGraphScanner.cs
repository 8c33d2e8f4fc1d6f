#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a graph scanner. An owning wrapper releases it with cvReleaseGraphScanner.
    /// </summary>
    public unsafe class ManagedGraphScanner : NativeHandleObject
    {
        public ManagedGraphScanner(CvGraphScanner* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public CvGraphScanner* ToCvGraphScannerPointer()
        {
            return (CvGraphScanner*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            CvGraphScanner* p = ToCvGraphScannerPointer();
            cvReleaseGraphScanner(&p);
        }
    }
}
