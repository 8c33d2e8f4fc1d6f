#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a contour scanner. An owning wrapper finishes the scan with cvEndFindContours, which
    /// frees the scanner.
    /// </summary>
    public unsafe class ManagedContourScanner : NativeHandleObject
    {
        public ManagedContourScanner(_CvContourScanner* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public _CvContourScanner* ToCvContourScanner()
        {
            return (_CvContourScanner*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            _CvContourScanner* p = ToCvContourScanner();
            cvEndFindContours(&p);
        }
    }
}
