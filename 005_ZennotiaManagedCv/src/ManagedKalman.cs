#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a Kalman filter. An owning wrapper releases it with cvReleaseKalman.
    /// </summary>
    public unsafe class ManagedKalman : NativeHandleObject
    {
        public ManagedKalman(CvKalman* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public CvKalman* ToKalmanPointer()
        {
            return (CvKalman*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            CvKalman* p = ToKalmanPointer();
            cvReleaseKalman(&p);
        }
    }
}
