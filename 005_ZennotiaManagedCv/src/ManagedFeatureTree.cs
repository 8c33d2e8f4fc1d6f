#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a feature tree. An owning wrapper releases it with cvReleaseFeatureTree.
    /// </summary>
    public unsafe class ManagedFeatureTree : NativeHandleObject
    {
        public ManagedFeatureTree(CvFeatureTree* @struct, bool managedAlloc) : base(@struct, managedAlloc)
        {
        }

        public CvFeatureTree* ToCvFeatureTreePointer()
        {
            return (CvFeatureTree*)ToNativePointer();
        }

        protected override void ReleaseNative()
        {
            cvReleaseFeatureTree(ToCvFeatureTreePointer());
        }
    }
}
