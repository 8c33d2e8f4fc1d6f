#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a CvMatND. An owning wrapper releases it with cvReleaseMatND.
    /// </summary>
    public unsafe class ManagedMatND : ManagedArr
    {
        public ManagedMatND(CvMatND* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public CvMatND* ToCvMatNDPointer()
        {
            return (CvMatND*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            CvMatND* p = ToCvMatNDPointer();
            cvReleaseMatND(&p);
        }
    }
}
