#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps the layer array of cvCreatePyramid. An owning wrapper releases it with
    /// cvReleasePyramid, which needs the extra layer count the pyramid was built with.
    /// </summary>
    public unsafe class ManagedPyramid : NativeHandleObject
    {
        private int m_nExtraLayers;

        public ManagedPyramid(CvMat** layers, int extra_layers, bool managedAlloc) : base(layers, managedAlloc)
        {
            m_nExtraLayers = extra_layers;
        }

        protected override void ReleaseNative()
        {
            CvMat** layers = (CvMat**)ToNativePointer();
            cvReleasePyramid(&layers, m_nExtraLayers);
        }
    }
}
