#pragma warning disable 1591

namespace Zennotia.ManagedCv
{
    /// <summary>
    /// Wraps a planar subdivision, which lives in a memory storage like any graph.
    /// </summary>
    public unsafe class ManagedSubdiv2D : ManagedGraph
    {
        public ManagedSubdiv2D(CvSubdiv2D* @struct) : base((CvGraph*)@struct)
        {
        }

        public CvSubdiv2D* ToCvSubdiv2DPointer()
        {
            return (CvSubdiv2D*)ToNativePointer();
        }
    }
}
