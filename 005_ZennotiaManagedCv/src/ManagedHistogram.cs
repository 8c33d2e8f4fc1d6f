#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a CvHistogram. An owning wrapper releases it with cvReleaseHist.
    /// </summary>
    public unsafe class ManagedHistogram : NativeHandleObject
    {
        public ManagedHistogram(CvHistogram* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public CvHistogram* ToCvHistogramPointer()
        {
            return (CvHistogram*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            CvHistogram* p = ToCvHistogramPointer();
            cvReleaseHist(&p);
        }
    }
}
